using System.Linq;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.ModelView;
using SWSuite.ExportNeutralComponent.Utility;
using Xunit;

namespace SWSuite.Tests.ExportNeutral
{
    public class BomTreeTests
    {
        [Fact]
        public void SharedDocumentsGetOneSetOfTasksAndStatusFollowsThem()
        {
            var assembly = Docs.Make("Frame.SLDASM", 2, "Default", "Default", "Default");
            var sub = Docs.Make("Sub.SLDASM", 2, "Default", "Default", "Default");
            var part = Docs.Part("Bolt.SLDPRT", "Default", "Default", "Default", "Long");
            // Same path in another case; it is treated as the same document, so both instances
            // share one set of tasks.
            var partAgain = Docs.Part("bolt.sldprt", "Default", "Default", "Default", "Long");
            var drawing = Docs.Drawing("Frame.SLDDRW", "Sheet1", "Sheet1", "Sheet2");
            assembly.Children.Add(part);
            assembly.Children.Add(sub);
            sub.Children.Add(partAgain);
            assembly.CorrespondingDrawingsPath.Add(drawing);

            var profile = new ExportNeutralProfile { ProfileName = "P" };
            profile.AddExport(ExportType_e.STEP);
            var step = profile.SelectedExport;
            step.ExecuteForParts = true;
            step.Mode = ExportConfigurationMode.All;
            profile.AddExport(ExportType_e.PDF);
            var pdf = profile.SelectedExport;
            pdf.ExecuteForDrawings = true;

            var tree = new BomTreeInfo();
            tree.Children.Add(assembly);
            // The flat list groups instances by key before tasks are assigned to them, and
            // AllExport is gathered from the assigned tasks.
            tree.ComputeFlatList();
            tree.AssignTasks(profile);
            tree.ComputeAllExport();

            // Four distinct keys: frame, sub, bolt and the drawing.
            Assert.Equal(4, tree.FlatList.Count);
            Assert.Equal(2, tree.FlatList[part.Key].Count);
            // Mode All on STEP yields one task per configuration.
            Assert.Equal(new[] { "Default", "Long" }, part.Exports.Select(x => x.Configuration));
            Assert.Same(part.Exports[0], partAgain.Exports[0]);
            // PDF in its default mode exports only the drawing's active sheet.
            Assert.Equal(new[] { "Sheet1" }, drawing.Exports.Select(x => x.Configuration));
            Assert.Same(pdf, drawing.Exports[0].ExportRule);
            // No rule is enabled for this document type, so the assembly gets no tasks.
            Assert.Empty(assembly.Exports);
            Assert.Equal(new[] { pdf, step }, tree.AllExport);

            // A document without tasks reports ExportNotNeeded.
            Assert.Equal(ExportStatus.ExportNotNeeded, assembly.Status);
            Assert.Equal(ExportStatus.InProgress, partAgain.Status);
            part.Exports[0].Done = true;
            part.Exports[1].Done = true;
            // Status follows the shared tasks, so finishing part's tasks also completes partAgain.
            Assert.Equal(ExportStatus.Done, partAgain.Status);
            Assert.Equal(Strings.Done, partAgain.StatusDescr);
            drawing.Exports[0].DoneWithError = true;
            drawing.Exports[0].Done = true;
            // A task marked DoneWithError counts as one failed conversion once it is Done.
            Assert.Equal(ExportStatus.DoneWithErrors, drawing.Status);
            Assert.Equal(1, drawing.TotalKoConversion);
        }

        [Fact]
        public void RuleRunsOnlyForTheDocumentTypesItIsEnabledFor()
        {
            var part = Docs.Part("Bolt.SLDPRT", "Default", "Default", "Default");
            part.Properties["@"]["Material"] = "Steel";
            var profile = new ExportNeutralProfile { ProfileName = "P" };
            profile.AddExport(ExportType_e.STEP);
            var tree = new BomTreeInfo();
            tree.Children.Add(part);
            tree.ComputeFlatList();

            tree.AssignTasks(profile);
            // A new rule has no document type enabled, so nothing is assigned.
            Assert.Empty(part.Exports);

            profile.SelectedExport.ExecuteForParts = true;
            profile.SelectedExport.ApplicationCriteria3D = "[File.Property.Material] = 'Wood'";
            tree.AssignTasks(profile);
            // A failing application criterion also leaves the part without tasks.
            Assert.Empty(part.Exports);

            profile.SelectedExport.ApplicationCriteria3D = "[File.Property.Material] = 'Steel'";
            tree.AssignTasks(profile);
            Assert.Single(part.Exports);
        }
    }
}
