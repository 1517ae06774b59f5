using System;
using System.IO;

namespace SWSuite.Tests.Launcher
{
    /// <summary>Stand-in documents: a part with two configurations, an assembly of it and a drawing.</summary>
    public sealed class LauncherDocs : IDisposable
    {
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "launcher-" + Guid.NewGuid().ToString("N"));
        public string Part => Path.Combine(Folder, "Plate.sldprt");
        public string Assembly => Path.Combine(Folder, "Frame.sldasm");
        public string Drawing => Path.Combine(Folder, "Frame.slddrw");

        // PNGs of 1x1 and 2x3 pixels.
        const string Png1 = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==";
        const string Png2 = "iVBORw0KGgoAAAANSUhEUgAAAAIAAAADCAYAAAC56t6BAAAAEElEQVR4nGNgYGD4D8VoDABH0wX7kHb2kgAAAABJRU5ErkJggg==";

        public LauncherDocs()
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Part, $@"<document type=""part"">
  <configuration name=""Default"" active=""true""><displayState name=""Shaded"" /><displayState name=""Wire"" /><preview>{Png1}</preview></configuration>
  <configuration name=""Long""><preview>{Png2}</preview></configuration>
</document>");
            File.WriteAllText(Assembly, @"<document type=""assembly"">
  <configuration name=""Default"" active=""true"">
    <component path=""Plate.sldprt"" configuration=""Default"" />
    <component path=""Missing.sldprt"" configuration=""Default"" />
  </configuration>
</document>");
            File.WriteAllText(Drawing, $@"<document type=""drawing"">
  <sheet name=""Sheet1"" active=""true""><view document=""Frame.sldasm"" configuration=""Default"" /><preview>{Png1}</preview></sheet>
  <sheet name=""Sheet2""><view document=""Plate.sldprt"" configuration=""Long"" /></sheet>
</document>");
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }
}
