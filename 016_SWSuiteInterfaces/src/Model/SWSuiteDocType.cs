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
