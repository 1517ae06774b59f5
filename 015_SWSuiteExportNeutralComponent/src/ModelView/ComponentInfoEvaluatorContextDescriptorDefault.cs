/*
 * Resolves dotted property paths in DevExpress filter criteria against a ComponentInfo. The
 * evaluator calls GetPropertyValue, which checks that the source is a ComponentInfo and passes the
 * path to GetModelDoc2PropertyValue. That method compares the path, ignoring case, against four
 * custom-property prefixes backed by dictionaries, then against fixed names for configuration,
 * file, environment and export values. The dictionaries and export values come only from the first
 * constructor and do not change afterwards. Any path that matches nothing returns null.
 */
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using SWSuite.ExportNeutralComponent.Utility;
using System.IO;
using SWSuite.ExportNeutralComponent.ModelView;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    /// <summary>
    /// Criteria descriptor for which only ComponentInfo sources produce property values; any other
    /// source yields null.
    /// </summary>
    public class ComponentInfoEvaluatorContextDescriptorDefault : EvaluatorContextDescriptorDefault
    {
        /// <summary>
        /// Custom property name/value tables for the file, the referenced, active and current
        /// configurations. Lookups scan the keys rather than indexing, so a match ignores case
        /// whatever comparer the dictionary uses.
        /// </summary>
        Dictionary<string, string> CustomProperties { get; set; }
        Dictionary<string, string> ConfigurationCustomProperties { get; set; }
        Dictionary<string, string> ActiveConfigurationCustomProperties { get; set; }
        Dictionary<string, string> CurrentConfigurationCustomProperties { get; set; }
        /// <summary>
        /// Values fixed for one export run, returned by the Export.* paths; only
        /// Export.RandomSerial and Export.CurrentTimeStamp are computed anew on each call.
        /// </summary>
        Guid ExportSerial { get; set; }
        int ExportCount { get; set; }
        DateTime ExportTimeStamp { get; set; }
        string ExportName { get; set; }
        string ExportCustomDescription { get; set; }

        /// <summary>
        /// Only this constructor fills the dictionaries and export values; the other constructors
        /// leave them at their defaults.
        /// </summary>
        public ComponentInfoEvaluatorContextDescriptorDefault(System.ComponentModel.PropertyDescriptorCollection properties,
            Dictionary<string, string> cps, Dictionary<string, string> configCps,
            Dictionary<string, string> activeConfigCps, Dictionary<string, string> currentConfigCps,
            Guid exportSerial, int exportCount, DateTime exportTimeStamp, string exportName, string exportCustomDescription)
            : base(properties)
        {
            CustomProperties = cps;
            ConfigurationCustomProperties = configCps;
            ActiveConfigurationCustomProperties = activeConfigCps;
            CurrentConfigurationCustomProperties = currentConfigCps;
            ExportSerial = exportSerial;
            ExportCount = exportCount;
            ExportTimeStamp = exportTimeStamp;
            ExportName = exportName;
            ExportCustomDescription = exportCustomDescription;
        }

        /// <summary>
        /// Pass-through constructors to the base descriptor that leave every lookup table and
        /// export value unset.
        /// </summary>
        public ComponentInfoEvaluatorContextDescriptorDefault(PropertyDescriptorCollection properties) : base(properties) { }
        public ComponentInfoEvaluatorContextDescriptorDefault(Type reflectionType) : base(reflectionType) { }

        public ComponentInfoEvaluatorContextDescriptorDefault(PropertyDescriptorCollection properties, Type reflectionType)
            : base(properties, reflectionType) { }

        /// <summary>
        /// Prefix branches come first, then exact names. The prefixes differ in their second
        /// segment, so "File.Property." never swallows "File.RefConfig.Property.".
        /// </summary>
        public virtual object GetModelDoc2PropertyValue(ComponentInfo modelDoc, string property)
        {
            object retVal = null;

            if (property.StartsWith("File.Property.", StringComparison.CurrentCultureIgnoreCase))
            {
                // The path is split on dots and the first two segments are dropped, so
                // "File.Property.Mass.Total" becomes the key "Mass.Total". Empty segments are
                // removed, so "File.Property..Mass" also gives "Mass".
                string[] parts = property.Split(new char[] { '.' }, System.StringSplitOptions.RemoveEmptyEntries);
                //File.Property.AccumulatedMass
                string joinedParams = string.Join(".", parts.Skip(2));

                // The loop does not stop at the first match: if two keys match ignoring case, the
                // one enumerated last wins. No match leaves the result null.
                foreach (string htCpKey in CustomProperties.Keys)
                {
                    if (htCpKey.Equals(joinedParams, StringComparison.CurrentCultureIgnoreCase))
                    {
                        retVal = CustomProperties[htCpKey];
                    }
                }                            
            }
            else if (property.StartsWith("File.RefConfig.Property.", StringComparison.CurrentCultureIgnoreCase))
            {
                string[] parts = property.Split(new char[] { '.' }, System.StringSplitOptions.RemoveEmptyEntries);
                // Three segments are skipped here, so "File.RefConfig.Property.Weight" looks up
                // "Weight" in the referenced-configuration table.
                string joinedParams = string.Join(".", parts.Skip(3));

                foreach (string htCpKey in ConfigurationCustomProperties.Keys)
                {
                    if (htCpKey.Equals(joinedParams, StringComparison.CurrentCultureIgnoreCase))
                    {
                        retVal = ConfigurationCustomProperties[htCpKey];
                    }
                }
            }
            else if (property.StartsWith("File.ActiveConfig.Property.", StringComparison.CurrentCultureIgnoreCase))
            {
                string[] parts = property.Split(new char[] { '.' }, System.StringSplitOptions.RemoveEmptyEntries);
                string joinedParams = string.Join(".", parts.Skip(3));

                foreach (string htCpKey in ActiveConfigurationCustomProperties.Keys)
                {
                    if (htCpKey.Equals(joinedParams, StringComparison.CurrentCultureIgnoreCase))
                    {
                        retVal = ActiveConfigurationCustomProperties[htCpKey];
                    }
                }
            }
            else if (property.StartsWith("File.CurrentConfig.Property.", StringComparison.CurrentCultureIgnoreCase))
            {
                string[] parts = property.Split(new char[] { '.' }, System.StringSplitOptions.RemoveEmptyEntries);
                string joinedParams = string.Join(".", parts.Skip(3));

                foreach (string htCpKey in CurrentConfigurationCustomProperties.Keys)
                {
                    if (htCpKey.Equals(joinedParams, StringComparison.CurrentCultureIgnoreCase))
                    {
                        retVal = CurrentConfigurationCustomProperties[htCpKey];
                    }
                }
            }
            else if (property.Equals("File.RefConfig.IsActive", StringComparison.CurrentCultureIgnoreCase))
            {
                // Compares the referenced and active configuration names with case-sensitive
                // string equality.
                retVal = modelDoc.ConfigurationName.Equals(modelDoc.ActiveConfiguration);
            }
            else if (property.Equals("File.RefConfig.Name", StringComparison.CurrentCultureIgnoreCase))
            {
                retVal = modelDoc.ConfigurationName;
            }
            else if (property.Equals("File.ActiveConfig.IsReferenced", StringComparison.CurrentCultureIgnoreCase))
            {
                // Gives exactly the same value as File.RefConfig.IsActive, read from the other
                // side.
                retVal = modelDoc.ConfigurationName.Equals(modelDoc.ActiveConfiguration);
            }
            else if (property.Equals("File.ActiveConfig.Name", StringComparison.CurrentCultureIgnoreCase) ||
                property.Equals("File.ActiveSheet.Name", StringComparison.CurrentCultureIgnoreCase))
            {
                // The sheet alias returns the same active name, so one expression works for models
                // and drawings.
                retVal = modelDoc.ActiveConfiguration;
            }
            else if (property.Equals("File.CurrentConfig.Name", StringComparison.CurrentCultureIgnoreCase) ||
                property.Equals("File.CurrentSheet.Name", StringComparison.CurrentCultureIgnoreCase))
            {
                retVal = modelDoc.CurrentConfiguration;
            }
            else if (property.Equals("File.CurrentConfig.IsReferenced", StringComparison.CurrentCultureIgnoreCase))
            {
                retVal = modelDoc.ConfigurationName.Equals(modelDoc.CurrentConfiguration);
            }
            else if (property.Equals("File.CurrentConfig.IsActive", StringComparison.CurrentCultureIgnoreCase) ||
                property.Equals("File.CurrentSheet.IsActive", StringComparison.CurrentCultureIgnoreCase))
            {
                // True when the active configuration or sheet is also the current one.
                retVal = modelDoc.ActiveConfiguration.Equals(modelDoc.CurrentConfiguration);
            }
            else if (property.Equals("File.Name", StringComparison.CurrentCultureIgnoreCase))
            {
                retVal = modelDoc.FileName;
            }
            else if (property.Equals("File.NameWithoutExtension", StringComparison.CurrentCultureIgnoreCase))
            {
                retVal = modelDoc.FileNameNoExt;
            }
            else if (property.Equals("File.Extension", StringComparison.CurrentCultureIgnoreCase))
            {
                // The extension keeps its dot: "C:\Work\p.sldprt" gives ".sldprt".
                retVal = Path.GetExtension(modelDoc.FullPath);
            }
            else if (property.Equals("File.FullName", StringComparison.CurrentCultureIgnoreCase))
            {
                retVal = modelDoc.FullPath;
            }
            else if (property.Equals("File.DirectoryFullName", StringComparison.CurrentCultureIgnoreCase))
            {
                // Full parent folder path, e.g. "C:\Work\Parts" for "C:\Work\Parts\p.sldprt".
                retVal = Path.GetDirectoryName(modelDoc.FullPath);
            }
            else if (property.Equals("File.DirectoryName", StringComparison.CurrentCultureIgnoreCase))
            {
                // Only the last folder name is kept: "C:\Work\Parts\p.sldprt" gives "Parts".
                var directoryParts = new DirectoryInfo(Path.GetDirectoryName(modelDoc.FullPath));
                retVal = directoryParts.Name;
            }
            else if (property.Equals("Window.UserName", StringComparison.CurrentCultureIgnoreCase))
            {
                retVal = Environment.UserName;
            }
            else if (property.Equals("Window.MachineName", StringComparison.CurrentCultureIgnoreCase))
            {
                retVal = Environment.MachineName;
            }
            else if (property.Equals("Window.Domain", StringComparison.CurrentCultureIgnoreCase))
            {
                retVal = Environment.UserDomainName;
            }
            else if (property.Equals("Export.Serial", StringComparison.CurrentCultureIgnoreCase))
            {
                // Hyphens are removed, leaving 32 hex digits that stay the same for the whole
                // export.
                retVal = ExportSerial.ToString().Replace("-", "");
            }
            else if (property.Equals("Export.Counter", StringComparison.CurrentCultureIgnoreCase))
            {
                retVal = ExportCount.ToString();
            }
            else if (property.Equals("Export.RandomSerial", StringComparison.CurrentCultureIgnoreCase))
            {
                // A new GUID is made on every evaluation, so two uses in one expression give
                // different values.
                retVal = Guid.NewGuid().ToString().Replace("-", "");
            }
            else if (property.Equals("Export.TimeStamp", StringComparison.CurrentCultureIgnoreCase))
            {
                // Fourteen digits, year through second on a 24-hour clock, taken from the stored
                // export time.
                retVal = ExportTimeStamp.ToString("yyyyMMddHHmmss");
            }
            else if (property.Equals("Export.CurrentTimeStamp", StringComparison.CurrentCultureIgnoreCase))
            {
                // Read from the local clock on each call, so it can differ between files of the
                // same export.
                retVal = DateTime.Now.ToString("yyyyMMddHHmmss");
            }
            else if (property.Equals("Export.CustomDescription", StringComparison.CurrentCultureIgnoreCase))
            {
                retVal = ExportCustomDescription;
            }
            else if (property.Equals("Export.Name", StringComparison.CurrentCultureIgnoreCase))
            {
                retVal = ExportName;
            }
            // Null means either that no branch matched or that a custom property key was absent.
            return retVal;
        }

        /// <summary>
        /// Entry point used by the criteria evaluator: it casts the source and forwards the raw
        /// PropertyPath string.
        /// </summary>
        public override object GetPropertyValue(object source, EvaluatorProperty propertyPath)
        {
            object retVal = null;

            ComponentInfo model = source as ComponentInfo;
            if (model != null)
            {
                retVal = GetModelDoc2PropertyValue(model, propertyPath.PropertyPath);
            }
            return retVal;
        }
    }
}
