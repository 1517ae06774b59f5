using System;
using System.Collections.Generic;
using System.Linq;
using Pelnelix.Lib.SW;
using Pelnelix.Lib.SW.ExtensionMethods;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Xunit;

namespace SWSuite.Tests.SW
{
    public class ModelTests : IDisposable
    {
        private readonly StandInDocs docs = new StandInDocs();
        private readonly SldWorksClass app = new SldWorksClass();

        public void Dispose() { docs.Dispose(); }

        private ModelDoc2 Open(string path)
        {
            int errors = 0, warnings = 0;
            return app.OpenDoc6(path, 0, 0, "", ref errors, ref warnings);
        }

        [Fact]
        public void FeatureTreeIsWalkedThroughEveryTopLevelFeatureAndSkipsSuppressedBranches()
        {
            var part = Open(docs.Part);
            var visited = new List<string>();
            ModelDocUtility.TraverseFeatures(part, f => { visited.Add(((SolidWorks.Interop.sldworks.Feature)f).GetTypeName2()); return true; });
            Assert.Equal(new[] { "OriginProfileFeature", "Extrusion", "ProfileFeature", "Fillet" }, visited);

            visited.Clear();
            part.TraverseFeatures(f => { visited.Add(f.GetTypeName2()); return f.GetTypeName2() != "Cut"; }, alsoSuppressed: true);
            Assert.Equal(new[] { "OriginProfileFeature", "Extrusion", "ProfileFeature", "Cut" }, visited);

            Assert.Equal(new[] { "OriginProfileFeature", "Extrusion", "Fillet" }, part.FindFeatures().Select(f => f.GetTypeName2()));
            var cut = part.FindFeature(f => f.GetTypeName2() == "Cut", alsoSuppressed: true);
            Assert.Equal(new Dictionary<string, bool> { { "Default", true }, { "Long", false } },
                FeatureUtility.IsSuppressed(cut, swInConfigurationOpts_e.swSpecifyConfiguration, new List<string> { "Default", "Long" }));
        }

        [Fact]
        public void AssemblyComponentsMatesAndComponentFeatureTree()
        {
            var asm = (AssemblyDoc)Open(docs.Assembly);
            var comps = AssemblyDocUtility.GetComponents(asm, true);
            Assert.Equal(3, comps.Count);
            Assert.Equal(docs.Part, comps[0].GetPathName());

            var mate = comps[0].GetAllMates().Single();
            Assert.Equal(2, mate.GetMateEntities().Count);
            Assert.Empty(ComponentUtility.GetMates(comps[2]));

            var visited = new List<string>();
            comps[0].TraverseFeatures(f => { visited.Add(f.GetTypeName2()); return true; });
            Assert.Equal(new[] { "OriginProfileFeature", "Extrusion", "ProfileFeature", "Fillet" }, visited);
        }

        [Fact]
        public void SheetMetalPartIsRecognisedByItsBodies()
        {
            var part = (PartDoc)Open(docs.Part);
            Assert.Single(PartDocUtility.GetAllBodies(part));
            Assert.True(PartDocUtility.IsSheetMetal(part));
            Assert.Empty(PartDocUtility.GetAllBodies(part, swBodyType_e.swSheetBody));
        }

        [Fact]
        public void ConfigurationsAndTheActiveOneAreListed()
        {
            var part = Open(docs.Part);
            Assert.Equal(new[] { "Default", "Long" }, ModelDocUtility.GetConfigurationNames(part));
            Assert.Equal("Default", part.ActiveConfiguration().Name);
            Assert.True(part.IsPart());
            Assert.False(part.IsDrawing());
        }

        [Fact]
        public void CustomPropertiesAreReadUpdatedAddedAndRecreatedOnTypeMismatch()
        {
            var part = Open(docs.Part);
            var props = new CPropManager(part.Extension.get_CustomPropertyManager("Default"));

            Assert.Equal("12.5", props.GetValue("weight"));
            Assert.Null(props.GetValue("Colour"));
            Assert.Equal(CPropManager.SetValueResult.Updated, props.SetValue("Weight", "13"));
            Assert.Equal(CPropManager.SetValueResult.Added, props.SetValue("Colour", "red"));
            Assert.Equal(CPropManager.SetValueResult.UpdatingError, props.SetValue("Weight", "heavy", recreateIfTypeMismatch: false));
            Assert.Equal(CPropManager.SetValueResult.Recreated, props.SetValue("weight", "heavy"));

            var again = new CPropManager(part.Extension.get_CustomPropertyManager("Default"));
            Assert.Equal("heavy", again.GetValue("Weight"));
            Assert.Equal("red", again.GetValue("Colour"));
            Assert.Equal("Anna", new CPropManager(part.Extension.get_CustomPropertyManager("")).GetValue("Author"));
        }

        private class FakeExtension : ModelDocExtension
        {
            public double[] Values;
            public int Rebuild;
            public CustomPropertyManager get_CustomPropertyManager(string ConfigName) { return null; }
            public object GetMassProperties(int Accuracy, ref int Status) { Status = 0; return Values; }
            public int NeedsRebuild2 { get { return Rebuild; } }
            public bool SaveAs(string Name, int Version, int Options, object ExportData, ref int Errors, ref int Warnings) { return false; }
        }

        [Fact]
        public void MassPropertiesAreConvertedToMillimetresAndGrams()
        {
            var ext = new FakeExtension { Values = new[] { 0.01, 0.02, 0.03, 1e-6, 1e-4, 2.0, 1e-3, 2e-3, 3e-3, 0, 0, 0, 0 } };
            var mp = ModelExtensionUtility.GetMassProperties(ext, Enums.MassPropertiesAccuracy.Default);

            Assert.Equal(10, mp.CenterOfMassX);
            Assert.Equal(1000, mp.Volume);
            Assert.Equal(100, mp.Area);
            Assert.Equal(2000, mp.Mass);
            Assert.Equal(1e6, mp.MomXX);
            Assert.Equal(3e6, mp.MomZZ);
            Assert.NotEqual(Enums.MassPropertiesAccuracy.Default, Enums.MassPropertiesAccuracy.Maximum);
            Assert.Null(ModelExtensionUtility.GetMassProperties(new FakeExtension(), Enums.MassPropertiesAccuracy.Default));
        }

        [Fact]
        public void RebuildIsNeededForChangedFeaturesAndFrozenOnesOnlyWhenAsked()
        {
            var frozenOnly = new FakeExtension { Rebuild = (int)swModelRebuildStatus_e.swFrozenFeaturesNeedRebuild };
            var unfrozen = new FakeExtension { Rebuild = (int)swModelRebuildStatus_e.swNonFrozenFeaturesNeedRebuild };

            Assert.False(ModelExtensionUtility.NeedsToBeRebuild(frozenOnly));
            Assert.True(ModelExtensionUtility.NeedsToBeRebuild(frozenOnly, true));
            Assert.True(ModelExtensionUtility.NeedsToBeRebuild(unfrozen));
            Assert.False(ModelExtensionUtility.NeedsToBeRebuild(Open(docs.Part).Extension, true));
        }

        [Fact]
        public void SelectionSnapshotCollectsComponentsFeaturesAndViews()
        {
            var asm = Open(docs.Assembly);
            var comp = AssemblyDocUtility.GetComponents((AssemblyDoc)asm, true)[0];
            var selection = (SwSelectionMgr)asm.SelectionManager;
            selection.Select(comp, (int)swSelectType_e.swSelCOMPONENTS);
            selection.Select(comp, (int)swSelectType_e.swSelCOMPONENTS);
            selection.Select(comp.FirstFeature(), (int)swSelectType_e.swSelBODYFEATURES);

            var info = new SelectionInfo(asm);
            Assert.Equal(3, info.TotalSelectedObjectCount);
            Assert.Single(info.SelectedComponents);
            Assert.Single(info.SelectedFeatures);
            Assert.Equal("Default", info.DocumentActiveConfName);

            var drawing = (DrawingDoc)Open(docs.Drawing);
            ((SwSelectionMgr)((ModelDoc2)drawing).SelectionManager).Select(drawing.Sheet["Sheet1"].GetViews() is object[] v ? v[0] : null, (int)swSelectType_e.swSelDRAWINGVIEWS);
            var drwInfo = new SelectionInfo((ModelDoc2)drawing);
            Assert.Single(drwInfo.SelectedDrawingViews);
            Assert.Equal("", drwInfo.DocumentActiveConfName);
        }

        [Fact]
        public void DrawingViewsAreListedPerSheet()
        {
            var views = ((DrawingDoc)Open(docs.Drawing)).GetAllViews();
            Assert.Equal(new[] { "Sheet1", "Sheet2" }, views.Keys);
            Assert.Equal("Long", views["Sheet2"].Single().ReferencedConfiguration);
        }
    }
}
