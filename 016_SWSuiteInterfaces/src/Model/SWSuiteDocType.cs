using System;

namespace SWSuite.Interfaces.Model
{
    /// <summary>
    /// Represents document types available.
    /// </summary>
    [Flags()]
    public enum SWSuiteDocType
    {
        /// <summary>
        /// No specific document type: the command is available for every document.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Part only.
        /// </summary>
        Part = 1,

        /// <summary>
        /// Assembly only.
        /// </summary>
        Assembly = 2,

        /// <summary>
        /// Drawings only.
        /// </summary>
        Drawing = 4,
    }
}
