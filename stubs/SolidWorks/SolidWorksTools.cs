// Stand-in for the SolidWorks add-in tools library (namespace SolidWorksTools).
using System;

namespace SolidWorksTools
{
    /// <summary>Describes an add-in class for its registration with the host.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SwAddinAttribute : Attribute
    {
        public string Description { get; set; }
        public string Title { get; set; }
        public bool LoadAtStartup { get; set; }
    }
}
