/*
 * Describes one reference of a SolidWorks file for a grid built from the Display attributes: both
 * full paths are hidden, and the shown columns take their headers from the Strings resources. The
 * paths, the two flags and the time stamp are fixed at construction; the other columns are worked
 * out on each read, so ExistsOriginalFullPath follows the disk.
 */
using SWSuite.LauncherComponent.Locale;
using System;
using System.ComponentModel.DataAnnotations;
using System.IO;

namespace SWSuite.LauncherComponent.Model
{
    /// <summary>
    /// One external reference of a SolidWorks file, as the Document Manager reports it, with where the
    /// file is actually found: at the reported path, else by name in the referencing file's folder.
    /// </summary>
    public class SolidWorksFileReference
    {
        public SolidWorksFileReference(string originalFullPath, string parentFolder, bool brokenRef, bool isVirtual, int timeStamp)
        {
            OriginalFullPath = originalFullPath;
            ActualFullPath = originalFullPath;
            // The folder fallback is used only when the reported path is missing and a file of the
            // same name sits in parentFolder, e.g. C:\Old\bolt.sldprt missing with
            // D:\Asm\bolt.sldprt present gives ActualFullPath D:\Asm\bolt.sldprt; otherwise both
            // paths stay equal.
            if (!File.Exists(originalFullPath) && File.Exists(Path.Combine(parentFolder, Path.GetFileName(originalFullPath))))
            {
                ActualFullPath = Path.Combine(parentFolder, Path.GetFileName(originalFullPath));
            }
            BrokenRef = brokenRef;
            IsVirtual = isVirtual;
            // The Document Manager gives the time as seconds since 1970 (UTC); 0 means unknown.
            if (timeStamp > 0)
            {
                // For example 86400 gives 2 January 1970 00:00 UTC, shown in the machine's local
                // time; a zero or negative value leaves TimeStamp null.
                TimeStamp = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(timeStamp).ToLocalTime();
            }
        }

        [Display(AutoGenerateField = false)]
        public string OriginalFullPath { get; private set; }

        [Display(AutoGenerateField = false)]
        public string ActualFullPath { get; private set; }

        [Display(Name = "ActualFileName", ResourceType = typeof(Strings))]
        public string ActualFileName { get { return Path.GetFileName(ActualFullPath); } }

        [Display(Name = "ActualPath", ResourceType = typeof(Strings))]
        public string ActualPath { get { return Path.GetDirectoryName(ActualFullPath); } }

        /// <summary>
        /// Builds a document specification from the actual path on every read just to get its type
        /// text.
        /// </summary>
        [Display(Name = "FileType", ResourceType = typeof(Strings))]
        public string FileType { get { return new NMSWDocumentSpecification(ActualFullPath).DocumentTypeString; } }

        [Display(Name = "BrokenRef", ResourceType = typeof(Strings))]
        public bool BrokenRef { get; private set; }

        [Display(Name = "ExistsOriginalFullPath", ResourceType = typeof(Strings))]
        public bool ExistsOriginalFullPath { get { return File.Exists(OriginalFullPath); } }

        [Display(Name = "FileNameChanged", ResourceType = typeof(Strings))]
        public bool FileNameChanged
        {
            get { return !string.Equals(Path.GetFileName(OriginalFullPath), ActualFileName, StringComparison.InvariantCultureIgnoreCase); }
        }

        [Display(Name = "PathChanged", ResourceType = typeof(Strings))]
        public bool PathChanged
        {
            // True when the folder fallback was taken and that folder differs, ignoring case, from
            // the reported one.
            get { return !string.Equals(Path.GetDirectoryName(OriginalFullPath), ActualPath, StringComparison.InvariantCultureIgnoreCase); }
        }

        [Display(Name = "IsVirtual", ResourceType = typeof(Strings))]
        public bool IsVirtual { get; private set; }

        [Display(Name = "TimeStamp", ResourceType = typeof(Strings))]
        public DateTime? TimeStamp { get; private set; }
    }
}
