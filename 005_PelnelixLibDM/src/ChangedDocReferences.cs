/*
 * Collects the reference changes a document records as pairs of old and new paths, and answers
 * path lookups over them. The constructor fills ChangedReferences from the document's parallel
 * arrays of old and new paths. GetNewPath finds a recorded new path by file name.
 * GetNewFromOldPath finds a recorded old path by file name, then follows old-to-new links by full
 * path until they end.
 */
using Pelnelix.Lib.DM.ExtensionMethods;
using SolidWorks.Interop.swdocumentmgr;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Pelnelix.Lib.DM
{
    public class ChangedDocReferences
    {
        public List<ChangedDocReferenceItem> ChangedReferences { get; set; }

        public ChangedDocReferences(SwDMDocument17 swDoc)
        {
            object oldReferences = null;
            object newReferences = null;

            ChangedReferences = new List<ChangedDocReferenceItem>();

            swDoc.GetChangedReferences(ref oldReferences, ref newReferences);
            // Pairs are built only when both arrays are present and have the same length, since
            // index i of one matches index i of the other; otherwise the list stays empty.
            if (oldReferences != null && newReferences != null)
            {
                string[] arrayOld = (string[])oldReferences;
                string[] arrayNew = (string[])newReferences;

                if (arrayOld.Length == arrayNew.Length)
                {
                    for (int i = 0; i < arrayOld.Length; i++)
                    {
                        ChangedDocReferenceItem itm = new ChangedDocReferenceItem();
                        itm.OldReference = arrayOld.GetValue(i).ToString();
                        itm.NewReference = arrayNew.GetValue(i).ToString();
                        this.ChangedReferences.Add(itm);
                    }
                }
            }
        }

        public string GetNewPath(string newPath)
        {
            // Compares lower-cased file names only, so folders are ignored. When several entries
            // match, the last one in recorded order wins, and no match gives an empty string.
            List<string> newPathList = this.ChangedReferences.Where(x => Path.GetFileName(x.NewReference).ToLower() == Path.GetFileName(newPath).ToLower()).Select(x => x.NewReference).ToList();
            if (newPathList != null && newPathList.Count() > 0)
                return newPathList[newPathList.Count() - 1];
            else
                return string.Empty;
        }

        public string GetNewFromOldPath(string oldPath)
        {
            string ret = oldPath;
            string fileName = Path.GetFileName(oldPath);
            // Matches by file name but keeps the full old path, which becomes the start of the
            // chain. With no match the input path is returned unchanged.
            string newPathOne = this.ChangedReferences.Where(x => Path.GetFileName(x.OldReference).ToLower() == fileName.ToLower()).Select(x => x.OldReference).FirstOrDefault();
            if (string.IsNullOrEmpty(newPathOne))
                return ret;
            else
                return this.RecursiveSearchPath(newPathOne);
        }

        private string RecursiveSearchPath(string oldPathSearch, HashSet<string> seen = null)
        {
            seen = seen ?? new HashSet<string>(StringComparer.OrdinalIgnoreCase) { oldPathSearch };
            // Entries whose old and new paths are equal are skipped. For example, with A to B and
            // B to C recorded, starting at A gives B and then C. C has no outgoing entry, so C is
            // returned.
            string newPathOne = this.ChangedReferences.Where(x => x.NewReference.ToLower() != x.OldReference.ToLower() && x.OldReference.ToLower() == oldPathSearch.ToLower()).Select(x => x.NewReference).FirstOrDefault();
            // A cycle of two or more distinct paths (A->B, B->A) stops at the first path seen again.
            if (string.IsNullOrEmpty(newPathOne) || newPathOne.ToLower() == oldPathSearch.ToLower() || !seen.Add(newPathOne))
                return oldPathSearch;
            else
                return this.RecursiveSearchPath(newPathOne, seen);
        }
    }

    public class ChangedDocReferenceItem
    {
        public string OldReference { get; set; }
        public string NewReference { get; set; }
    }
}
