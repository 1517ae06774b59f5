/*
 * Flattens a tree of ComponentInfo nodes into groups keyed by component key, attaches export tasks
 * from a profile to each group, and then gathers the distinct export rules those tasks use. The
 * tree is walked through each node's Children, and each node's CorrespondingDrawingsPath entries
 * are treated as extra leaves. The calls must run in order: ComputeFlatList fills FlatList,
 * AssignTasks reads FlatList and fills each node's Exports, and ComputeAllExport reads those
 * Exports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SWSuite.ExportNeutralComponent.ModelView;
using swconst = SolidWorks.Interop.swconst;

namespace SWSuite.ExportNeutralComponent.Utility
{
    public class BomTreeInfo
    {
        /// <summary>
        /// Top-level nodes; the recursive walks start here when they are passed null.
        /// </summary>
        public List<ComponentInfo> Children { get; set; }
        /// <summary>
        /// Every node reached, including drawing entries, listed under its Key, so a component used
        /// several times has one list with several instances.
        /// </summary>
        public Dictionary<string, List<ComponentInfo>> FlatList { get; set; }

        public List<ExportNeutralFormatBase> AllExport { get; private set; }

        public void ComputeFlatList()
        {
            ComputeFlatList(null);
        }

        /// <summary>
        /// Resets AllExport, so repeated calls rebuild it rather than add to it.
        /// </summary>
        public void ComputeAllExport()
        {
            AllExport = new List<ExportNeutralFormatBase>();
            ComputeAllExport(null);
        }

        private void ComputeAllExport(List<ComponentInfo> children)
        {
            if (children == null) children = Children;
            foreach (ComponentInfo c in children)
            {
                // Each rule is added only once, even when many tasks or configurations share it.
                foreach (ExportNeutralFormatBase exp in c.Exports.Select(x => x.ExportRule).ToList())
                {
                    if (!AllExport.Contains(exp)) AllExport.Add(exp);
                }
                // Drawings are read for their exports, but their own Children are not walked.
                foreach (ComponentInfo cd in c.CorrespondingDrawingsPath)
                {
                    foreach (ExportNeutralFormatBase exp in cd.Exports.Select(x => x.ExportRule).ToList())
                    {
                        if (!AllExport.Contains(exp)) AllExport.Add(exp);
                    }
                }
                ComputeAllExport(c.Children);
            }
        }
        public void AssignTasks(ExportNeutralProfile profile)
        {
            foreach (string key in FlatList.Keys)
            {
                // Only the first instance under a key decides the document type, applicability and
                // configurations.
                ComponentInfo componentInfo = FlatList[key].First();
                bool isDrawing = componentInfo.ModelDocType == (int)
                                     swconst.swDocumentTypes_e.swDocDRAWING;
                bool isPart = componentInfo.ModelDocType == (int)
                                 swconst.swDocumentTypes_e.swDocPART;
                bool isAssembly = componentInfo.ModelDocType == (int)
                                     swconst.swDocumentTypes_e.swDocASSEMBLY;

                foreach (ExportNeutralFormatBase export in profile.Exports)
                {

                    // Check that model type needs to be exported with this export rule.
                    bool continueToExport = (isDrawing && export.ExecuteFor2D) ||
                                            (isPart && export.ExecuteForParts) ||
                                            (isAssembly && export.ExecuteForAssembly);

                    // A rule whose flags exclude this document type gets no tasks for the group.
                    if (!continueToExport) continue;

                    if (export.IsApplicable(componentInfo))
                    {
                        List<string> configs = export.ApplicableForConfigurations(componentInfo);
                        // If no configuration applies, no task is created.
                        if (configs.Count > 0)
                        {
                            foreach (string config in configs)
                            {
                                ExportTask task = new ExportTask()
                                {
                                    Configuration = config,
                                    Done = false,
                                    ExportRule = export
                                };
                                
                                // The tasks go to every instance under the key. For example, if
                                // key "A" appears twice and the configurations are "Default" and
                                // "Alt", each instance gets two tasks.
                                foreach(ComponentInfo cInfo in FlatList[key])
                                {
                                    cInfo.Exports.Add(task);
                                }
                                
                            }
                        }
                    }

                }
            }
        }
        
        /// <summary>
        /// Does not clear FlatList, so a second ComputeFlatList call adds each node again.
        /// </summary>
        private void ComputeFlatList(List<ComponentInfo> children)
        {
            if (children == null) children = Children;

            foreach (ComponentInfo c in children)
            {
                if (!FlatList.ContainsKey(c.Key))
                    FlatList.Add(c.Key, new List<ComponentInfo>());
                FlatList[c.Key].Add(c);
                ComputeFlatList(c.Children);
            }

            // Drawings are added only after the whole subtree below this level has been added.
            foreach (ComponentInfo c in children)
            {
                foreach (ComponentInfo ci in c.CorrespondingDrawingsPath)
                {
                    if (!FlatList.ContainsKey(ci.Key)) 
                        FlatList.Add(ci.Key, new List<ComponentInfo>());
                    FlatList[ci.Key].Add(ci);
                }
            }
        }

        /// <summary>
        /// Starts with empty collections, so ComputeFlatList can run on an empty tree. AllExport
        /// stays null until ComputeAllExport runs.
        /// </summary>
        public BomTreeInfo()
        {
            Children = new List<ComponentInfo>();
            FlatList = new Dictionary<string, List<ComponentInfo>>();
        }
    }

    

}
