using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swdocumentmgr;
using SWSuite.LauncherComponent;
using SWSuite.LauncherComponent.Model;
using Xunit;

namespace SWSuite.Tests.Launcher
{
    public class LauncherTests : IDisposable
    {
        readonly LauncherDocs docs = new LauncherDocs();
        readonly SwDMApplicationClass dm = new SwDMApplicationClass();

        public void Dispose() { docs.Dispose(); }

        [Fact]
        public void ShellCommandIsOfferedForExactlyOneExistingSolidWorksFile()
        {
            var entry = new EntryPoint();
            string text = Path.Combine(docs.Folder, "notes.txt");
            File.WriteAllText(text, "");

            var commands = entry.GetShellCommands(new List<string> { docs.Part, Path.Combine(docs.Folder, "Gone.sldprt"), text });
            Assert.Equal(0, Assert.Single(commands).CommandId);
            Assert.NotNull(commands[0].Icon);
            Assert.Empty(entry.GetShellCommands(new List<string> { docs.Part, docs.Drawing }));
            Assert.Empty(entry.GetShellCommands(new List<string> { text }));
        }

        [Fact]
        public void OpeningModesDependOnTheDocumentType()
        {
            Func<swDocumentTypes_e, OpeningTypes[]> modes = t => OpeningTypesInfo.GetList(t).Select(x => x.OpenType).ToArray();
            Assert.Equal(new[] { OpeningTypes.Resolved, OpeningTypes.RapidDraft }, modes(swDocumentTypes_e.swDocPART));
            Assert.Equal(new[] { OpeningTypes.Resolved, OpeningTypes.Lightweight, OpeningTypes.LargeAssembly, OpeningTypes.ReviewLargeProjects }, modes(swDocumentTypes_e.swDocASSEMBLY));
            Assert.Equal(new[] { OpeningTypes.Resolved, OpeningTypes.Lightweight, OpeningTypes.LargeAssembly, OpeningTypes.RapidDraft }, modes(swDocumentTypes_e.swDocDRAWING));
            Assert.Empty(modes(swDocumentTypes_e.swDocNONE));
            Assert.All(OpeningTypesInfo.GetList(swDocumentTypes_e.swDocASSEMBLY), x => Assert.False(string.IsNullOrEmpty(x.Description)));
        }

        [Fact]
        public void FileIsReadThroughTheDocumentManager()
        {
            var part = new SolidWorksFile(docs.Part, dm);
            Assert.True(part.IsPartOrAssembly);
            Assert.Equal(new[] { "Default", "Long" }, part.ConfigurationNames);
            Assert.Equal(new[] { "Shaded", "Wire" }, part.DisplayStates["Default"]);
            Assert.Empty(part.DisplayStates["Long"]);
            Assert.False(part.PreviewIsNull);
            Assert.Equal(1, part.CurrentPreview.Width);

            var changed = new List<string>();
            part.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            part.ChangeCurrentPreview("Long");
            Assert.Equal(3, part.CurrentPreview.Height);
            Assert.Contains("CurrentPreview", changed);

            var drawing = new SolidWorksFile(docs.Drawing, dm);
            Assert.Equal(new[] { "Sheet1", "Sheet2" }, drawing.SheetNames);
            Assert.Empty(drawing.ConfigurationNames);

            var assembly = new SolidWorksFile(docs.Assembly, dm);
            Assert.True(assembly.PreviewIsNull);
            Assert.NotNull(assembly.CurrentPreview);
        }

        [Fact]
        public void FileCannotBeReadWithoutTheDocumentManagerLicence()
        {
            Assert.ThrowsAny<Exception>(() => new SolidWorksFile(docs.Part));
        }

        [Fact]
        public void ReferencesShowBrokenFilesAndAReferenceCanBeReplaced()
        {
            var assembly = new SolidWorksFile(docs.Assembly, dm);
            var plate = assembly.References.Single(r => r.ActualFileName == "Plate.sldprt");
            var missing = assembly.References.Single(r => r.ActualFileName == "Missing.sldprt");
            Assert.False(plate.BrokenRef);
            Assert.True(plate.ExistsOriginalFullPath);
            Assert.NotNull(plate.TimeStamp);
            Assert.True(missing.BrokenRef);
            Assert.False(missing.ExistsOriginalFullPath);

            string bolt = Path.Combine(docs.Folder, "Bolt.sldprt");
            File.Copy(docs.Part, bolt);
            var changed = new List<string>();
            assembly.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            assembly.ReplaceFileReference(missing, bolt);

            Assert.Contains("References", changed);
            Assert.Equal(new[] { "Bolt.sldprt", "Plate.sldprt" }, new SolidWorksFile(docs.Assembly, dm).References.Select(r => r.ActualFileName).OrderBy(n => n));
            Assert.DoesNotContain(assembly.References, r => r.BrokenRef);
        }

        [Fact]
        public void OpeningCopiesTheOptionsTheRunningVersionKnows()
        {
            var app = new SldWorksClass();
            var file = new SolidWorksFile(docs.Part, dm)
            {
                OpenDocumentSpecifications = new NMSWDocumentSpecification2020(docs.Part)
                {
                    ConfigurationName = "Long", DisplayState = "Wire", ReadOnly = true,
                    AutoRepair = true, LoadExternalReferencesInMemory = true, DetailingMode = true
                }
            };

            var doc = file.OpenIn(app, 2019);

            Assert.Same(doc, app.ActiveDoc);
            Assert.Equal("Long", ((Configuration)doc.GetActiveConfiguration()).Name);
            var spec = ((SwDocument)doc).OpenSpecification;
            Assert.Equal(1, spec.DocumentType);
            Assert.Equal("Wire", spec.DisplayState);
            Assert.True(spec.ReadOnly);
            Assert.True(spec.AutoRepair);
            Assert.True(spec.LoadExternalReferencesInMemory);
            Assert.False(spec.DetailingMode);
        }

        [Fact]
        public void ViewOnlyLeavesConfigurationDisplayStateAndLightweightToTheHost()
        {
            var app = new SldWorksClass();
            var file = new SolidWorksFile(docs.Assembly, dm)
            {
                OpenDocumentSpecifications = new NMSWDocumentSpecification(docs.Assembly)
                {
                    ViewOnly = true, ConfigurationName = "Other", DisplayState = "Wire", LightWeight = true
                }
            };

            var spec = ((SwDocument)file.OpenIn(app, 2020)).OpenSpecification;

            Assert.True(spec.ViewOnly);
            Assert.Null(spec.ConfigurationName);
            Assert.Null(spec.DisplayState);
            Assert.False(spec.LightWeight);
        }

        [Fact]
        public void OpeningAFileThatCannotBeReadFails()
        {
            var file = new SolidWorksFile(docs.Part, dm);
            File.WriteAllText(docs.Part, "not a document");
            Assert.ThrowsAny<Exception>(() => file.OpenIn(new SldWorksClass(), 2020));
        }

        [Fact]
        public void CloneCopiesEveryOptionOfEachSpecificationLevel()
        {
            foreach (var spec in new NMSWDocumentSpecification[] {
                new NMSWDocumentSpecification("a.sldprt"), new NMSWDocumentSpecification2018("a.sldprt"),
                new NMSWDocumentSpecification2019("a.sldprt"), new NMSWDocumentSpecification2020("a.sldprt") })
            {
                var settable = spec.GetType().GetProperties().Where(p => p.CanWrite && p.GetSetMethod() != null).ToList();
                foreach (var p in settable)
                    p.SetValue(spec, p.PropertyType == typeof(bool) ? (object)!(bool)p.GetValue(spec) : "x");

                var clone = spec.Clone();

                Assert.NotSame(spec, clone);
                Assert.Equal(spec.GetType(), clone.GetType());
                foreach (var p in spec.GetType().GetProperties())
                    Assert.Equal(p.GetValue(spec), p.GetValue(clone));
            }
        }
    }
}
