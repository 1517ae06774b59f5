/*
 * Resolves the references stored in a document's XML stream to their current paths by running each
 * one through the document's chain of changed references. Both sources are read once in the
 * constructor, and RoughReferences is rebuilt from them on every access.
 */
using Pelnelix.Lib.DM.ExtensionMethods;
using SolidWorks.Interop.swdocumentmgr;
using System.Collections.Generic;
using System.IO;

namespace Pelnelix.Lib.DM
{
    public class DocumentRoughReference
    {
        private XmlStreamDoc XMLStreamDocument { get; set; }
        private ChangedDocReferences ChdDocReferences { get; set; }

        public List<ChangedDocReferenceItem> ChangedDocReferencesList
        {
            get
            {
                return this.ChdDocReferences.ChangedReferences;
            }
        }

        public Dictionary<string, string> RoughReferences
        {
            get
            {
                Dictionary<string, string> ret = new Dictionary<string, string>();
                foreach (string oldRef in this.XMLStreamDocument.ReferencePathList)
                {
                    string newRef = this.ChdDocReferences.GetNewFromOldPath(oldRef);
                    if (string.IsNullOrEmpty(newRef))
                        newRef = oldRef;
                    // Keys are file names without folders, and Dictionary.Add throws if two stored
                    // references share a file name.
                    ret.Add(Path.GetFileName(oldRef), newRef);
                }
                return ret;
            }
        }

        public DocumentRoughReference(SwDMDocument17 swDoc)
        {
            this.XMLStreamDocument = new XmlStreamDoc(swDoc);
            this.ChdDocReferences = new ChangedDocReferences(swDoc);
        }

        public string GetRoughReference(string fileName)
        {
            // The key lookup is case-sensitive. When the file name is not a key, the recorded new
            // paths are searched by file name, and an empty string comes back if nothing matches.
            if (this.RoughReferences.ContainsKey(fileName))
                return this.RoughReferences[fileName];
            else
                return this.ChdDocReferences.GetNewPath(fileName);
        }
    }
}
