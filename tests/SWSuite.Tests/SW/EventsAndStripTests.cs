using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Pelnelix.Lib.SW.EventHandling;
using Pelnelix.Lib.SW.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace SWSuite.Tests.SW
{
    public class EventsAndStripTests
    {
        [Fact]
        public void DocumentEventsReachTheHubWhileItListens()
        {
            using (var docs = new StandInDocs())
            {
                var app = new SldWorksClass();
                var hub = new DocEventManager(app);
                var saved = new List<string>();
                var destroyed = new List<PartDoc>();
                hub.PartFileSaveNotify += (doc, name) => { saved.Add(name); return 0; };
                hub.DrawingFileSaveNotify += (doc, name) => { saved.Add(name); return 0; };
                hub.PartDestroyNotify += (doc, type) => { destroyed.Add(doc); return 0; };
                hub.StartListening();

                int errors = 0, warnings = 0;
                var part = (SwDocument)app.OpenDoc6(docs.Part, 1, 0, "", ref errors, ref warnings);
                var drawing = (SwDocument)app.OpenDoc6(docs.Drawing, 3, 0, "", ref errors, ref warnings);
                part.Save3(0, ref errors, ref warnings);
                drawing.Save3(0, ref errors, ref warnings);
                Assert.Equal(new[] { docs.Part, docs.Drawing }, saved);

                app.CloseDoc(docs.Part);
                Assert.Equal(new PartDoc[] { part }, destroyed);

                hub.StopListening();
                drawing.Save3(0, ref errors, ref warnings);
                var late = (SwDocument)app.OpenDoc6(docs.Part, 1, 0, "", ref errors, ref warnings);
                late.Save3(0, ref errors, ref warnings);
                Assert.Equal(2, saved.Count);
            }
        }

        [Fact]
        public void StripPlacesEachImageInItsOwnCell()
        {
            var red = new Bitmap(16, 16);
            var blue = new Bitmap(32, 32);
            using (var g = Graphics.FromImage(red)) g.Clear(Color.Red);
            using (var g = Graphics.FromImage(blue)) g.Clear(Color.Blue);

            string target = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            try
            {
                StripUtility.ComposeStrip(16, target, red, blue);
                using (var strip = new Bitmap(target))
                {
                    Assert.Equal(new Size(32, 16), strip.Size);
                    Assert.Equal(Color.Red.ToArgb(), strip.GetPixel(8, 8).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), strip.GetPixel(24, 8).ToArgb());
                }
            }
            finally { File.Delete(target); }
        }
    }
}
