/*
 * Pairs an OpeningTypes value with a localized description, and GetList builds the set of opening
 * modes offered for one document type. Each call creates a new list, so callers may change it
 * without affecting others. Parts get two modes, assemblies and drawings four each, and Resolved
 * comes first in every non-empty list.
 */
using SolidWorks.Interop.swconst;
using System.Collections.Generic;

namespace SWSuite.LauncherComponent.Model
{
    public class OpeningTypesInfo
    {
        public OpeningTypes OpenType { get; set; }
        public string Description { get; set; }

        public static List<OpeningTypesInfo> GetList(swDocumentTypes_e docType)
        {
            var res = new List<OpeningTypesInfo>();
            // The order of Add calls is the order the modes are returned in, so any list bound to
            // the result shows them in this sequence.
            switch (docType)
            {
                // Parts offer only Resolved and RapidDraft; lightweight and large-assembly modes
                // are not listed.
                case swDocumentTypes_e.swDocPART:
                    {
                        res.Add(new OpeningTypesInfo() { OpenType = OpeningTypes.Resolved, Description = Locale.Strings.OpenModeResolved });
                        res.Add(new OpeningTypesInfo() { OpenType = OpeningTypes.RapidDraft, Description = Locale.Strings.OpenModeRapidDraft });
                        break;
                    }
                case swDocumentTypes_e.swDocASSEMBLY:
                    {
                        res.Add(new OpeningTypesInfo() { OpenType = OpeningTypes.Resolved, Description = Locale.Strings.OpenModeResolved });
                        res.Add(new OpeningTypesInfo() { OpenType = OpeningTypes.Lightweight, Description = Locale.Strings.OpenModeLightweight });
                        res.Add(new OpeningTypesInfo() { OpenType = OpeningTypes.LargeAssembly, Description = Locale.Strings.OpenModeLargeAssembly });
                        res.Add(new OpeningTypesInfo() { OpenType = OpeningTypes.ReviewLargeProjects, Description = Locale.Strings.OpenModeReviewLargeProjects });
                        break;
                    }
                // Drawings share the assembly modes except that RapidDraft replaces
                // ReviewLargeProjects.
                case swDocumentTypes_e.swDocDRAWING:
                    {
                        res.Add(new OpeningTypesInfo() { OpenType = OpeningTypes.Resolved, Description = Locale.Strings.OpenModeResolved });
                        res.Add(new OpeningTypesInfo() { OpenType = OpeningTypes.Lightweight, Description = Locale.Strings.OpenModeLightweight });
                        res.Add(new OpeningTypesInfo() { OpenType = OpeningTypes.LargeAssembly, Description = Locale.Strings.OpenModeLargeAssembly });
                        res.Add(new OpeningTypesInfo() { OpenType = OpeningTypes.RapidDraft, Description = Locale.Strings.OpenModeRapidDraft });
                        break;
                    }
            }

            // Any document type not handled above, such as an unknown file, returns an empty list
            // rather than null.
            return res;
        }
    }
}
