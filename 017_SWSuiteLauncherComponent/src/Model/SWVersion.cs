namespace SWSuite.LauncherComponent.Model
{
    /// <summary>
    /// An installed SolidWorks major version (release year) with its text for the version picker.
    /// </summary>
    public class SWVersion
    {
        public int Version { get; set; }
        public string VersionDescr { get; set; }
    }
}
