namespace SWSuite.Interfaces.Model
{
    /// <summary>
    /// Represents a drawing related to an assembly/part.
    /// </summary>
    public class SWSuiteRelatedDrawingInfo
    {
        /// <summary>
        /// Gets or sets the file name.
        /// </summary>
        /// <value>The file.</value>
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets the full path of the file.
        /// </summary>
        /// <value>The full path.</value>
        public string FileFullPath { get; set; }

        /// <summary>
        /// Gets or sets the sheet count.
        /// </summary>
        /// <value>The sheet count.</value>
        public int SheetCount { get; set; }
    }
}
