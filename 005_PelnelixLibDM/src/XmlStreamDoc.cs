/*
 * Writes a document's XML stream to a temporary file, loads it, and exposes the reference paths
 * found in it. The constructor does the export once, and ReferencePathList queries the loaded XML
 * on each access.
 */
using Pelnelix.Lib.DM.ExtensionMethods;
using SolidWorks.Interop.swdocumentmgr;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Pelnelix.Lib.DM
{
    public class XmlStreamDoc
    {
        private const string _ELSWFILE = "swFile";
        private const string _ELSWPATH = "swPath";
        public XDocument XDocumentStream { get; set; }
        public List<string> ReferencePathList 
        {
            get
            {
                // Takes the swPath attribute of every element named swFile in any namespace;
                // without a loaded stream the list is empty.
                if (this.XDocumentStream != null)
                    return this.XDocumentStream.Descendants().Where(m => m.Name.LocalName == _ELSWFILE).Select(m => m.Attribute(_ELSWPATH).Value).ToList();
                else
                    return new List<string>();
            }
        }

        public XmlStreamDoc(ISwDMDocument17 swDoc)
        {
            SwDmXmlDataError isXmlErr = SwDmXmlDataError.swDmXmlDataErrorNone;
            // The name joins the document's base name, '-XmlStream-' and a unique token taken from
            // GetTempFileName, so repeated exports of the same document do not collide.
            string fileName = Path.Combine(System.IO.Path.GetTempPath(), $"{Path.GetFileNameWithoutExtension(swDoc.FullName)}-XmlStream-{Path.GetFileNameWithoutExtension(System.IO.Path.GetTempFileName())}") + ".xml";
            swDoc.GetXmlStream(fileName,ref isXmlErr);
            // When the export reports an error, XDocumentStream stays null.
            if (isXmlErr == SwDmXmlDataError.swDmXmlDataErrorNone)
                XDocumentStream = XDocument.Load(fileName);
        }
    }
}
