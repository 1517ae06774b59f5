/*
 * Describes one document in a model tree: its SolidWorks document type, its file path, the
 * configuration or sheet it stands for, and the documents below it. Two nodes are equal when path
 * and configuration or sheet match ignoring case. GetFlatList uses that equality to turn the tree
 * into a list in which each such pair appears once.
 */
using System.Collections.Generic;
using SolidWorks.Interop.swconst;
using System;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class TreeModelDocInfo
    {
        public swDocumentTypes_e ModelDocType { get; set; }
        public string ModelDocPath { get; set; }
        public string ConfigurationSheet { get; set; }

        public List<string> AllConfigsSheets { get; set; }
        public List<string> CorrespondingDrawingsPath { get; set; }

        public List<TreeModelDocInfo> Children { get; set; }

        /// <summary>
        /// Children is left null here, and AddChildFlats allows for that.
        /// </summary>
        public TreeModelDocInfo()
        {
            CorrespondingDrawingsPath = new List<string>();
            AllConfigsSheets = new List<string>();
        }
        /// <summary>
        /// Builds a key such as A.SLDPRT&lt;Default&gt; for each side, with a null
        /// ConfigurationSheet treated as empty, and compares the keys ignoring case under the
        /// current culture. The same path with another configuration is a different node.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = false;
            TreeModelDocInfo other = obj as TreeModelDocInfo;

            if (other != null)
            {
                result = (ModelDocPath + "<" +
                        (ConfigurationSheet ?? String.Empty) + ">").Trim()
                        .Equals((other.ModelDocPath + "<" +
                                (other.ConfigurationSheet ?? String.Empty) + ">").Trim(),
                                StringComparison.CurrentCultureIgnoreCase);
            }

            return result;
        }
        /// <summary>
        /// Lowercases and trims the same key, so nodes that are equal under Equals produce the same
        /// hash.
        /// </summary>
        public override int GetHashCode()
        {
            return (ModelDocPath + "<" +
                        (ConfigurationSheet ?? String.Empty) + ">")
                        .ToLower().Trim().GetHashCode();
        }
        /// <summary>
        /// Returns this node first, then its descendants depth first, with each child followed by
        /// its own subtree.
        /// </summary>
        public List<TreeModelDocInfo> GetFlatList()
        {
            List<TreeModelDocInfo> result = new List<TreeModelDocInfo> { this };

            AddChildFlats(this.Children, result);

            return result;
        }

        private void AddChildFlats(List<TreeModelDocInfo> children, List<TreeModelDocInfo> result)
        {
            if (children != null)
            {
                foreach (TreeModelDocInfo child in children)
                {
                    // Contains uses Equals, so a node that repeats an earlier path and
                    // configuration is not added again, though its children are still walked.
                    if (!result.Contains(child))
                        result.Add(child);

                    AddChildFlats(child.Children, result);
                }
            }
        }
    }
}
