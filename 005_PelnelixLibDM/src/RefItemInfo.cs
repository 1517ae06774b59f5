/*
 * Builds a graph of SOLIDWORKS file references from one root file and can rewrite those references
 * in the files so they point at new copies. Every node created from the same root shares one
 * InnerList. AddChildren and AddParent reuse an existing node with the same RefFileName, so a part
 * used by several assemblies appears once with several parents. ReadReferences opens each file
 * read-only, adds its external references as children, and can recurse and attach same-named
 * drawings as extra top parents. Replace points each file's references at the children's
 * NewRefFileName, so those paths are set on the nodes to redirect beforehand.
 */
using Pelnelix.Lib.DM.ExtensionMethods;
using SolidWorks.Interop.swdocumentmgr;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace Pelnelix.Lib.DM
{
    /// <summary>
    /// Class for managing external reference
    /// </summary>
    public class RefItemInfo
    {
        /// <summary>
        /// Root constructor: it makes a fresh shared list, and Create then adds the root to it.
        /// </summary>
        protected RefItemInfo()
        {
            ChildrenInternal = new List<RefItemInfo>();
            ParentsInternal = new List<RefItemInfo>();
            InnerList = new List<RefItemInfo>();
        }

        /// <summary>
        /// Node constructor: the list is the caller's shared one, not a copy, so every node sees
        /// the same set of items.
        /// </summary>
        protected RefItemInfo(List<RefItemInfo> innerList)
        {
            ChildrenInternal = new List<RefItemInfo>();
            ParentsInternal = new List<RefItemInfo>();
            InnerList = innerList;
        }
        
        #region "Protected"

        /// <summary>
        /// Every node of one graph, with the root first; AllItems exposes this list from any node.
        /// </summary>
        protected List<RefItemInfo> InnerList { get; set; }
        protected List<RefItemInfo> ChildrenInternal { get; set; }
        protected List<RefItemInfo> ParentsInternal { get; set; }
        #endregion

        #region "Public"


        /// <summary>
        /// Collection of all references in the tree
        /// </summary>
        public ReadOnlyCollection<RefItemInfo> AllItems
        {
            get
            {
                return this.InnerList.AsReadOnly();
            }
        }

        public ReadOnlyCollection<RefItemInfo> Children
        {
            get
            {
                return this.ChildrenInternal.AsReadOnly();
            }
        }

        public ReadOnlyCollection<RefItemInfo> Parents
        {
            get
            {
                return this.ParentsInternal.AsReadOnly();
            }
        }

        public string RefFileName { get; protected internal set; }
        public SwDmReferenceStatus RefBrokenStatus { get; protected internal set; }
        public bool IsVirtual { get; protected internal set; }
        public int TimeStamp { get; protected internal set; }
        /// <summary>
        /// Set once ReadReferences has read the file successfully. Later calls on the same node
        /// then return at once, which stops revisits through cyclic or shared references.
        /// </summary>
        public bool ChildrenRead { get; protected internal set; }
        /// <summary>
        /// True for the root from Create and for drawings attached by ReadReferences; nodes from
        /// AddChildren keep false.
        /// </summary>
        public bool IsTopParent { get; protected internal set; }
        /// <summary>
        /// Target path for Replace; only nodes whose NewRefFileName names an existing file are
        /// redirected.
        /// </summary>
        public string NewRefFileName { get; set; }

        #endregion

        #region "Static methods"

        protected internal static RefItemInfo Create(string refFileName)
        {
            var ret = new RefItemInfo()
            {
                RefFileName = refFileName,
                RefBrokenStatus = SwDmReferenceStatus.swDmReferenceStatus_None,
                TimeStamp = 0,
                IsTopParent = true
            };
            // The root is the first entry of the shared list.
            ret.InnerList.Add(ret);
            return ret;
        }
        #endregion

        #region "Internal Methods"

        protected internal RefItemInfo AddChildren(string refFileName, SwDmReferenceStatus refBrokenStatus, int timeStamp)
        {
            RefItemInfo ret = new RefItemInfo(InnerList)
            {
                RefFileName = refFileName,
                RefBrokenStatus = refBrokenStatus,
                TimeStamp = timeStamp
            };

            // IndexOf uses Equals, which compares RefFileName. An existing node for the same path
            // is therefore reused, and the new status and timestamp are dropped.
            var indIl = InnerList.IndexOf(ret);
            if (indIl >= 0)
                ret = InnerList[indIl];
            else
                InnerList.Add(ret);

            // Each direction is added only if absent, so repeated reads do not duplicate links.
            if (!ChildrenInternal.Contains(ret))
                ChildrenInternal.Add(ret);

            if (!ret.ParentsInternal.Contains(this))
                ret.ParentsInternal.Add(this);

            return ret;
        }

        protected internal RefItemInfo AddParent(string refFileName, string refConfName, SwDmReferenceStatus refBrokenStatus, int timeStamp)
        {
            RefItemInfo ret = new RefItemInfo(InnerList)
            {
                RefFileName = refFileName,
                RefBrokenStatus = refBrokenStatus,
                TimeStamp = timeStamp
            };

            // Mirror of AddChildren: the found or new node becomes a parent of this node and lists
            // this node as a child.
            var indIl = InnerList.IndexOf(ret);
            if (indIl >= 0)
                ret = InnerList[indIl];
            else
                InnerList.Add(ret);

            if (!ParentsInternal.Contains(ret))
                ParentsInternal.Add(ret);

            if (!ret.ChildrenInternal.Contains(this))
                ret.ChildrenInternal.Add(this);

            return ret;
        }
        #endregion

        #region "Public Methods"

        public void ReadReferences(ISwDMApplication4 app, bool allLevels = false, bool alsoDrawings = false, bool needSuppress = false, string[] searchPaths = null)
        {
            // Nodes already read are skipped, which also ends recursion when files reference each
            // other.
            if (ChildrenRead)
                return;

            if (app == null)
                throw new ArgumentNullException("app");

            SwDmDocumentOpenError err;
            // The file is opened read-only, with the document type taken from the extension.
            ISwDMDocument17 doc = app.GetDocument(RefFileName, AppUtility.GetDMDocType(this.RefFileName), true /*Read only*/, out err) as ISwDMDocument17;
            try
            {
                // On any open error nothing is added and ChildrenRead stays false, so a later call
                // tries again.
                if (err == SwDmDocumentOpenError.swDmDocumentOpenErrorNone && doc != null)
                {
                    SwDMSearchOption searchOpt = app.GetSearchOptionObject();
                    // The search covers parts, assemblies, in-context references, the root
                    // assembly folder and its subfolders, plus any extra paths from the caller.
                    searchOpt.SearchFilters = (int)(SwDmSearchFilters.SwDmSearchForAssembly | SwDmSearchFilters.SwDmSearchForPart | SwDmSearchFilters.SwDmSearchInContextReference | SwDmSearchFilters.SwDmSearchRootAssemblyFolder | SwDmSearchFilters.SwDmSearchSubfolders);
                    if (searchPaths != null && searchPaths.Length > 0)
                    {
                        foreach (string searchPath in searchPaths)
                            searchOpt.AddSearchPath(searchPath);
                    }

                    object refBrokenStatusObject = null;
                    object isVirtualComponentObject = null;
                    object timestampObject = null;
                    string[] refsArray = (string[])doc.GetAllExternalReferences4(searchOpt, ref refBrokenStatusObject, ref isVirtualComponentObject, ref timestampObject);

                    if (refsArray != null && refsArray.Length > 0)
                    {
                        // The status and timestamp arrays are indexed in step with refsArray, one
                        // entry per reference.
                        SwDmReferenceStatus[] refBrokenStatusArray = (SwDmReferenceStatus[])refBrokenStatusObject;
                        int[] refTimestampArray = (int[])timestampObject;
                        for (int i = 0; i < refsArray.Length; i++)
                        {
                            RefItemInfo child = this.AddChildren(refsArray[i], refBrokenStatusArray[i], refTimestampArray[i]);
                        }
                    }

                    // Close doc
                    this.ChildrenRead = true;
                    // The type is captured before closing. Setting doc to null afterwards keeps
                    // the finally block from closing it a second time.
                    bool isDrawing = doc.IsDrawing();
                    doc.CloseDoc();
                    doc = null;

                    // Recursive for childrens
                    if (allLevels)
                    {
                        // Recursion runs after this document is closed, so only one file is open
                        // at a time along this path.
                        foreach (RefItemInfo dri in this.Children)
                            dri.ReadReferences(app, allLevels, alsoDrawings, needSuppress, searchPaths);
                    }

                    if (alsoDrawings && !isDrawing)
                    {
                        // Looks for a drawing with the same folder and name, so
                        // 'C:\P\Bracket.sldprt' gives 'C:\P\Bracket.slddrw'.
                        string drwPath = Path.ChangeExtension(RefFileName, ".slddrw");
                        if (System.IO.File.Exists(drwPath))
                        {
                            // The drawing is linked as a parent of this model and read one level
                            // deep, without recursion or further drawings.
                            RefItemInfo child = this.AddParent(drwPath, "", SwDmReferenceStatus.swDmReferenceStatus_None, 0);
                            child.IsTopParent = true;
                            child.ReadReferences(app, false, false, needSuppress, searchPaths);
                        }
                    }
                }
            }
            finally
            {
                // Closes the document if an exception left it open.
                if (doc != null)
                    doc.CloseDoc();
            }
        }

        /// <summary>
        /// Re-reads the references of an open document with the same filters as ReadReferences,
        /// giving the paths as the file currently stores them.
        /// </summary>
        private string[] ReadNewRefReferences(ISwDMDocument17 doc)
        {
            ISwDMApplication4 app = doc.Application as ISwDMApplication4;
            SwDMSearchOption searchOpt = app.GetSearchOptionObject();
            searchOpt.SearchFilters = (int)(SwDmSearchFilters.SwDmSearchForAssembly | SwDmSearchFilters.SwDmSearchForPart | SwDmSearchFilters.SwDmSearchInContextReference | SwDmSearchFilters.SwDmSearchRootAssemblyFolder | SwDmSearchFilters.SwDmSearchSubfolders);
            object refBrokenStatusObject = null;
            object isVirtualComponentObject = null;
            object timestampObject = null;
            string[] refsArray = (string[])doc.GetAllExternalReferences4(searchOpt, ref refBrokenStatusObject, ref isVirtualComponentObject, ref timestampObject);
            return refsArray;
        }

        private List<RefItemInfo> GetDescendants()
        {
            // Seeding visited with this node keeps it out of the result, and every other node is
            // added once. With root to A and B, and A to B, B is returned only once.
            var visited = new HashSet<RefItemInfo> { this };
            var result = new List<RefItemInfo>();
            var stack = new Stack<RefItemInfo>(this.ChildrenInternal);
            while (stack.Count > 0)
            {
                RefItemInfo item = stack.Pop();
                if (!visited.Add(item))
                    continue;
                result.Add(item);
                foreach (RefItemInfo child in item.ChildrenInternal)
                    stack.Push(child);
            }
            return result;
        }

        public void Replace(ISwDMApplication4 app, bool recursive = true)
        {
            if (app == null)
                throw new ArgumentNullException("app");

            // Only files with children can hold references to change, and the descendants are
            // skipped as well when this node has none.
            if (this.ChildrenInternal.Count > 0)
            {
                string sourcePath;
                // Writes into the new copy when it exists, otherwise into the original file.
                if (!string.IsNullOrEmpty(this.NewRefFileName) && System.IO.File.Exists(this.NewRefFileName))
                    sourcePath = this.NewRefFileName;
                else
                    sourcePath = this.RefFileName;

                if (System.IO.File.Exists(sourcePath))
                {
                    ISwDMDocument17 doc = null;
                    try
                    {
                        // Replace all works only on cloned documents
                        List<RefItemInfo> children = this.ChildrenInternal.Where(x => !string.IsNullOrEmpty(x.NewRefFileName) && System.IO.File.Exists(x.NewRefFileName)).ToList();
                        if (children.Count > 0)
                        {
                            SwDmDocumentOpenError err;
                            // Opened with read-only false, so ReplaceReference and Save can change
                            // the file.
                            doc = app.GetDocument(sourcePath, AppUtility.GetDMDocType(sourcePath), false, out err) as ISwDMDocument17;
                            string[] newRefs = this.ReadNewRefReferences(doc);
                            foreach (RefItemInfo child in children)
                            {
                                string refFileName = child.RefFileName;
                                if (newRefs != null)
                                    refFileName = newRefs.Where(x => Path.GetFileName(x).Equals(Path.GetFileName(child.RefFileName), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault() ?? child.RefFileName;
                                doc.ReplaceReference(refFileName, child.NewRefFileName);
                            }
                            SwDmDocumentSaveError sErr = doc.Save();
                            // A failed save throws, and the finally block still closes the
                            // document.
                            if (sErr != SwDmDocumentSaveError.swDmDocumentSaveErrorNone)
                                throw new Exception(string.Format("Error saving document: '{0}': {1}", doc.FullName ?? "", sErr.ToString()));
                        }
                    }
                    finally
                    {
                        if (doc != null)
                            doc.CloseDoc();
                        doc = null;
                    }
                }

                if (recursive)
                {
                    // Each descendant is processed once without its own recursion, so shared or
                    // cyclic references are not rewritten twice.
                    foreach (RefItemInfo child in this.GetDescendants())
                        child.Replace(app, false);
                }
            }
        }
        #endregion

        #region "Override methods"
        public override int GetHashCode()
        {
            // Hashes the path string, with null treated as empty. The hash is case-sensitive, so
            // paths that differ only in case become separate nodes.
            return (this.RefFileName ?? "").GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            RefItemInfo ri = obj as RefItemInfo;
            if (ri == null)
                return false;

            // Equality is decided by the hash of RefFileName, which is what IndexOf and Contains
            // rely on when nodes are reused.
            return this.GetHashCode() == ri.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("<RefItemInfo: '{0}'>", this.RefFileName ?? "");
        }
        #endregion
    }
}
