using System.Collections.Generic;
using System.IO;
using System.Linq;
using SWSuite.ExportNeutralComponent.Utility;

namespace SWSuite.Tests.ExportNeutral
{
    /// <summary>
    /// Builds the document records the tree readers produce: file properties under "@", one
    /// property set per configuration or sheet.
    /// </summary>
    static class Docs
    {
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "swsuite-exportneutral");

        /// <summary>
        /// referenced and active name entries of configurationsOrSheets, or "@".
        /// </summary>
        public static ComponentInfo Make(string fileName, int docType, string referenced, string active, params string[] configurationsOrSheets)
        {
            var info = new ComponentInfo
            {
                FullPath = Path.Combine(Dir, fileName),
                ModelDocType = docType,
                ConfigurationName = referenced,
                ActiveConfiguration = active,
                AllConfigurationsOrSheets = configurationsOrSheets.ToList()
            };
            info.Properties["@"] = new Dictionary<string, string>();
            // Drawing passes docType 3, and its sheets get no property sets; only "@" holds a
            // drawing's properties.
            if (docType != 3)
                foreach (string cfg in configurationsOrSheets)
                    info.Properties[cfg] = new Dictionary<string, string>();
            return info;
        }

        public static ComponentInfo Part(string fileName, string referenced, string active, params string[] configurations)
        {
            return Make(fileName, 1, referenced, active, configurations);
        }

        public static ComponentInfo Drawing(string fileName, string active, params string[] sheets)
        {
            return Make(fileName, 3, "@", active, sheets);
        }
    }
}
