/*
 * Pairs a file's full path with a sheet or configuration name.
 */
namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class NameResolutorModel
    {
        public string FullPath { get; set; }
        public string SheetConfiguration { get; set; }
    }
}
