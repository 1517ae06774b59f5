using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolidWorks.Interop.sldworks;
using SWSuite.SaveAsComponent.ModelView;
using Xunit;
using SaveAsMain = SWSuite.SaveAsComponent.MainClass;

namespace SWSuite.Tests.SaveAs
{
    public class SaveAsTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "saveas-" + Guid.NewGuid().ToString("N"));
        readonly SldWorksClass app = new SldWorksClass();
        readonly SaveAsMain saveAs = new SaveAsMain();

        public SaveAsTests()
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Bolt.sldprt"), @"<document type=""part""><configuration name=""Default"" /></document>");
            File.WriteAllText(Path.Combine(folder, "Frame.sldasm"), @"<document type=""assembly""><configuration name=""Default"">
  <component path=""Bolt.sldprt"" configuration=""Default"" />
  <component path=""Bolt.sldprt"" configuration=""Default"" />
  <component path="""" configuration=""Default"" />
</configuration></document>");
            saveAs.Connect(app, 0, null, null, false);
        }

        public void Dispose() { Directory.Delete(folder, true); }

        private ModelDoc2 OpenAssembly(out Component2[] components)
        {
            int errors = 0, warnings = 0;
            var assembly = app.OpenDoc6(Path.Combine(folder, "Frame.sldasm"), 2, 0, "", ref errors, ref warnings);
            components = ((object[])((AssemblyDoc)assembly).GetComponents(true)).Cast<Component2>().ToArray();
            return assembly;
        }

        [Theory]
        [InlineData(ReplaceMode.OnlySelectedInstance, "Bolt (1).sldprt", "Bolt.sldprt")]
        [InlineData(ReplaceMode.AllIstances, "Bolt (1).sldprt", "Bolt (1).sldprt")]
        [InlineData(ReplaceMode.None, "Bolt.sldprt", "Bolt.sldprt")]
        public void ComponentIsSavedAsTheNewFileAndReplacedAsTheModeSays(ReplaceMode mode, string first, string second)
        {
            var assembly = OpenAssembly(out var components);
            string newPath = Path.Combine(folder, "Bolt (1).sldprt");

            saveAs.SaveComponentAs(assembly, components[0], new SaveAsViewModel { ReplicationMode = mode, NewPath = newPath });

            Assert.True(File.Exists(newPath));
            OpenAssembly(out components);
            Assert.Equal(new[] { first, second }, components.Take(2).Select(c => Path.GetFileName(c.GetPathName())));
        }

        [Fact]
        public void ComponentWithoutAFileIsRefused()
        {
            var assembly = OpenAssembly(out var components);
            var settings = new SaveAsViewModel { NewPath = Path.Combine(folder, "New.sldprt") };

            var error = Assert.ThrowsAny<Exception>(() => saveAs.SaveComponentAs(assembly, components[2], settings));
            Assert.Equal(SWSuite.SaveAsComponent.Localization.Strings.NoFileAttachedToComponent, error.Message);
        }

        [Fact]
        public void ModelIsSavedAsACopyInANewFolder()
        {
            var assembly = OpenAssembly(out _);
            string newPath = Path.Combine(folder, "copies", "Frame (1).sldasm");

            saveAs.SaveModelAs(assembly, new SaveAsViewModel { NewPath = newPath });

            Assert.Contains("Bolt.sldprt", File.ReadAllText(newPath));
            Assert.Equal(Path.Combine(folder, "Frame.sldasm"), assembly.GetPathName());
        }

        [Fact]
        public void NewPathIsRequired()
        {
            var settings = new SaveAsViewModel();
            var changes = new List<string>();
            settings.ErrorsChanged += (s, e) => changes.Add(e.PropertyName);

            // An empty path may also make the drawing names fail; the error is recorded first.
            Record.Exception(() => settings.NewPath = "");
            Assert.True(settings.HasErrors);
            Assert.NotNull(settings.GetErrors("NewPath"));
            Record.Exception(() => settings.NewPath = " ");
            Assert.Single(changes);

            settings.NewPath = Path.Combine(folder, "Bolt (1).sldprt");
            Assert.False(settings.HasErrors);
            Assert.Null(settings.GetErrors("NewPath"));
            Assert.Equal(2, changes.Count);
        }
    }
}
