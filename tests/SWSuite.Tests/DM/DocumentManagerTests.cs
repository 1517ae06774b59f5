using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Pelnelix.Lib.DM;
using Pelnelix.Lib.DM.ExtensionMethods;
using SolidWorks.Interop.swdocumentmgr;
using SWSuite.Tests.SW;
using Xunit;
using SWFileVersions = Pelnelix.Lib.SW.SWFileVersions;

namespace SWSuite.Tests.DM
{
    public class DocumentManagerTests : IDisposable
    {
        private readonly StandInDocs docs = new StandInDocs();
        private readonly SwDMApplicationClass app = new SwDMApplicationClass();

        public void Dispose() { docs.Dispose(); }

        private ISwDMDocument17 Open(string path, bool readOnly = true)
        {
            var doc = AppUtility.OpenDocument(app, path, readOnly, out SwDmDocumentOpenError err) as ISwDMDocument17;
            Assert.Equal(SwDmDocumentOpenError.swDmDocumentOpenErrorNone, err);
            return doc;
        }

        [Fact]
        public void InstalledDocumentManagerIsDetectedButCreatingItIsRefusedWithoutALicenceKey()
        {
            string server = typeof(SwDMClassFactoryClass).Assembly.Location;
            using (var k = Registry.ClassesRoot.CreateSubKey(@"SwDocumentMgr.SwDMClassFactory\CLSID")) k.SetValue("", "{5E1F0000-0000-0000-0000-0000000000D0}");
            using (var k = Registry.ClassesRoot.CreateSubKey(@"CLSID\{5E1F0000-0000-0000-0000-0000000000D0}\InprocServer32")) k.SetValue("", server);
            try
            {
                Assert.Equal(server, AppUtility.GetDMVersion().FileName);
                Assert.Null(AppUtility.Create());
            }
            finally
            {
                Registry.ClassesRoot.DeleteSubKeyTree("SwDocumentMgr.SwDMClassFactory");
                Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\{5E1F0000-0000-0000-0000-0000000000D0}");
            }
            Assert.Null(AppUtility.GetDMVersion());
        }

        [Fact]
        public void DocumentTypeFollowsTheExtension()
        {
            Assert.Equal(SwDmDocumentType.swDmDocumentAssembly, DocUtility.GetDocumentType(" Frame.SLDASM "));
            Assert.Equal(SwDmDocumentType.swDmDocumentPart, AppUtility.GetDMDocType("lib.sldlfp"));
            Assert.Equal(SwDmDocumentType.swDmDocumentUnknown, AppUtility.GetDMDocType("notes.txt"));
            var ex = Assert.Throws<Exception>(() => DocUtility.GetDocumentType("notes.txt"));
            Assert.Contains("notes.txt", ex.Message);
        }

        [Fact]
        public void DocumentsOpenByTypeAndMissingOnesReportAnError()
        {
            var doc = Open(docs.Assembly);
            Assert.True(doc.IsAssembly());
            Assert.Null(AppUtility.OpenDocument(app, Path.Combine(docs.Folder, "none.sldprt"), true, out SwDmDocumentOpenError err));
            Assert.Equal(SwDmDocumentOpenError.swDmDocumentOpenErrorFileNotFound, err);
        }

        [Fact]
        public void ReferenceTreeIsReadThroughAllLevelsWithBrokenReferencesAndDrawings()
        {
            var root = app.GetReferences(docs.Assembly, allLevels: true, alsoDrawings: true);

            Assert.Equal(new[] { docs.Part, "Missing.sldprt" }, root.Children.Select(c => c.RefFileName));
            Assert.Equal(SwDmReferenceStatus.swDmReferenceStatus_Broken, root.Children[1].RefBrokenStatus);
            Assert.True(root.Children[0].ChildrenRead);
            var drawing = root.Parents.Single();
            Assert.Equal(docs.Drawing, drawing.RefFileName);
            Assert.True(drawing.IsTopParent);
            Assert.Contains(drawing.Children, c => c.RefFileName == docs.Part);
        }

        [Fact]
        public void ReplacingReferencesRepointsTheCopiedDocumentAndRecordsTheChange()
        {
            string copy = Path.Combine(docs.Folder, "PlateCopy.sldprt");
            File.Copy(docs.Part, copy);
            var root = app.GetReferences(docs.Assembly);
            root.Children[0].NewRefFileName = copy;

            root.Replace(app);

            var doc = Open(docs.Assembly);
            var refs = new DocumentRoughReference((SwDMDocument17)doc);
            Assert.Equal(copy, refs.GetRoughReference("Plate.sldprt"));
            Assert.Contains(copy, app.GetReferences(docs.Assembly).Children.Select(c => c.RefFileName));
        }

        [Fact]
        public void ChangedReferenceChainsAreFollowedAndCyclesEnd()
        {
            File.WriteAllText(docs.Part, @"<document type=""part"">
  <changedReference old=""A.sldprt"" new=""B.sldprt"" />
  <changedReference old=""B.sldprt"" new=""C.sldprt"" />
  <changedReference old=""X.sldprt"" new=""Y.sldprt"" />
  <changedReference old=""Y.sldprt"" new=""X.sldprt"" />
</document>");
            var changed = new ChangedDocReferences((SwDMDocument17)Open(docs.Part));

            Assert.Equal("C.sldprt", changed.GetNewFromOldPath(Path.Combine("old", "A.sldprt")));
            Assert.Equal("Y.sldprt", changed.GetNewFromOldPath("X.sldprt"));
            Assert.Equal("Q.sldprt", changed.GetNewFromOldPath("Q.sldprt"));
        }

        [Fact]
        public void CustomPropertiesOfDocumentAndConfigurationAreReadAndSet()
        {
            var doc = Open(docs.Part, false);
            var props = new CPropManager(doc);

            Assert.Equal("Anna", props.GetValue("author"));
            Assert.Equal("12.5", props.GetValue("Weight", out SwDmCustomInfoType type, "default"));
            Assert.Equal(SwDmCustomInfoType.swDmCustomInfoNumber, type);
            Assert.Null(props.GetValue("Weight"));

            Assert.True(props.SetValue("Author", "Bruno"));
            Assert.True(props.SetValue("Colour", "red", "Default"));
            Assert.False(props.SetValue("Weight", "heavy", "Default", recreateIfTypeMismatch: false));
            Assert.True(props.SetValue("Weight", "heavy", "Default"));
            Assert.Equal(SwDmDocumentSaveError.swDmDocumentSaveErrorNone, doc.Save());

            var again = new CPropManager(Open(docs.Part));
            Assert.Equal("Bruno", again.GetValue("Author"));
            Assert.Equal("red", again.GetValue("Colour", "Default"));
            Assert.Equal("heavy", again.GetValue("Weight", out type, "Default"));
            Assert.Equal(SwDmCustomInfoType.swDmCustomInfoText, type);
        }

        [Fact]
        public void ConfigurationsSheetsAndViewsAreListed()
        {
            Assert.Equal(new[] { "Default", "Long" }, Open(docs.Part).GetConfigurationNames());
            var drawing = Open(docs.Drawing);
            Assert.Empty(drawing.GetConfigurationNames());
            Assert.Equal(new[] { "Sheet1", "Sheet2" }, drawing.GetAllSheets().Select(s => s.Name));
            Assert.Equal(2, drawing.GetAllViews().Count);
        }

        [Fact]
        public void PreviewsComeFromTheConfigurationOrTheSheetWithFallback()
        {
            using (var model = Open(docs.Part).GetPreview("Long", 0, 0))
                Assert.Equal(new System.Drawing.Size(1, 1), model.Size);
            using (var sheet = Open(docs.Drawing).GetPreview("Sheet2", 0, 0))
                Assert.Equal(new System.Drawing.Size(1, 1), sheet.Size);
            Assert.Null(Open(docs.Assembly).GetPreview());
        }

        [Fact]
        public void FileVersionAndItsNameAreRead()
        {
            var doc = Open(docs.Part);
            Assert.Equal(SWFileVersions.SolidWorks_2020, DocUtility.GetVersion(doc));
            Assert.Equal("SolidWorks 2020", doc.GetVersionName());
        }
    }
}
