/*
 * Keeps usage counters in one XML file whose root holds a Feature element for each pair of
 * component and feature id. Increment loads the whole file, or an empty root if the file is
 * absent, then finds or adds the matching element, updates it and saves the whole file again.
 * GetUsage reads the same file and maps one component's elements to SWSuiteFeatureUsageInfo. Both
 * hold the same per-instance lock, so only calls through one UsageStats object are serialized.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SWSuite.Interfaces.Model;

namespace SWSuite
{
    /// <summary>
    /// Usage counts of the components' features, kept in one XML file.
    /// </summary>
    public class UsageStats
    {
        private readonly object _Lock = new object();

        public UsageStats(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }

        /// <summary>
        /// Adds step to the feature's count; the feature keeps the last non-empty name it was given.
        /// </summary>
        public void Increment(Guid componentId, int featureId, string featureName, int step)
        {
            lock (_Lock)
            {
                XElement root = Read();
                XElement feature = root.Elements("Feature")
                    .FirstOrDefault(x => (Guid?)x.Attribute("ComponentId") == componentId && (int?)x.Attribute("FeatureId") == featureId);
                if (feature == null)
                {
                    feature = new XElement("Feature", new XAttribute("ComponentId", componentId), new XAttribute("FeatureId", featureId),
                        new XAttribute("Name", ""), new XAttribute("UsageCount", 0), new XAttribute("CompanyUsageCount", 0));
                    root.Add(feature);
                }
                if (!string.IsNullOrEmpty(featureName))
                {
                    feature.SetAttributeValue("Name", featureName);
                }
                // For example a count of 5 with step 2 becomes 7, and a negative step lowers it;
                // the int cast throws if the attribute is missing or not an integer.
                feature.SetAttributeValue("UsageCount", (int)feature.Attribute("UsageCount") + step);
                // FileName needs a folder part: for a bare file name GetDirectoryName gives an
                // empty string, which CreateDirectory rejects.
                Directory.CreateDirectory(Path.GetDirectoryName(FileName));
                root.Save(FileName);
            }
        }

        /// <summary>
        /// The usage of every feature of a component.
        /// </summary>
        public List<SWSuiteFeatureUsageInfo> GetUsage(Guid componentId)
        {
            lock (_Lock)
            {
                // An absent file or an unknown component gives an empty list; otherwise the list
                // is in file order, and a missing Name attribute gives a null FeatureName.
                return Read().Elements("Feature").Where(x => (Guid?)x.Attribute("ComponentId") == componentId)
                    .Select(x => new SWSuiteFeatureUsageInfo()
                    {
                        FeatureName = (string)x.Attribute("Name"),
                        UsageCount = (int)x.Attribute("UsageCount"),
                        CompanyUsageCount = (int)x.Attribute("CompanyUsageCount"),
                    }).ToList();
            }
        }

        private XElement Read()
        {
            return System.IO.File.Exists(FileName) ? XElement.Load(FileName) : new XElement("UsageStats");
        }
    }
}
