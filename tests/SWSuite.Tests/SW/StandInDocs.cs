using System;
using System.IO;

namespace SWSuite.Tests.SW
{
    /// <summary>A folder of stand-in documents: a part, an assembly of it and a drawing of both.</summary>
    public sealed class StandInDocs : IDisposable
    {
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "swdocs-" + Guid.NewGuid().ToString("N"));
        public string Part => Path.Combine(Folder, "Plate.sldprt");
        public string Assembly => Path.Combine(Folder, "Frame.sldasm");
        public string Drawing => Path.Combine(Folder, "Frame.slddrw");

        // A 1x1 PNG.
        public const string Png = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==";

        public StandInDocs()
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Part, $@"<document type=""part"" version=""13000"" rebuild=""0"">
  <property name=""Author"" type=""text"" value=""Anna"" />
  <configuration name=""Default"" active=""true"">
    <property name=""Weight"" type=""number"" value=""12.5"" />
    <preview>{Png}</preview>
  </configuration>
  <configuration name=""Long"" />
  <feature name=""Origin"" type=""OriginProfileFeature"" />
  <feature name=""Boss"" type=""Extrusion"">
    <feature name=""Sketch1"" type=""ProfileFeature"" />
  </feature>
  <feature name=""Cut"" type=""Cut"" suppressed=""Default"">
    <feature name=""Sketch2"" type=""ProfileFeature"" />
  </feature>
  <feature name=""Fillet"" type=""Fillet"" />
  <body kind=""solid"" sheetMetal=""true"" />
  <history>13000[2019/100,2019/200]</history>
  <history>14000[2020/50]</history>
</document>");
            File.WriteAllText(Assembly, @"<document type=""assembly"" version=""14000"">
  <configuration name=""Default"" active=""true"">
    <component path=""Plate.sldprt"" configuration=""Default"">
      <mate type=""coincident"" entities=""2"" />
    </component>
    <component path=""Plate.sldprt"" configuration=""Long"" suppressed=""true"" />
    <component path=""Missing.sldprt"" configuration=""Default"" />
  </configuration>
</document>");
            File.WriteAllText(Drawing, $@"<document type=""drawing"" version=""14000"">
  <sheet name=""Sheet1"" active=""true"">
    <view name=""Front"" document=""Frame.sldasm"" configuration=""Default"" />
    <preview>{Png}</preview>
  </sheet>
  <sheet name=""Sheet2"">
    <view name=""Detail"" document=""Plate.sldprt"" configuration=""Long"" />
  </sheet>
</document>");
        }

        public void Dispose()
        {
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
