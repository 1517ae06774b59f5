/*
 * Supplies a tree-list row's child rows: for a ComponentInfo it returns its drawings first, then
 * its child components, in one new list; any other row object yields null.
 */
using DevExpress.Xpf.Grid;
using System.Collections;
using System.Collections.Generic;

namespace SWSuite.ExportNeutralComponent.Utility
{
    public class ComponentInfoChildNodeSelector : IChildNodesSelector
    {
        public IEnumerable SelectChildren(object item)
        {
            if (item is ComponentInfo component)
            {
                List<ComponentInfo> ret = new List<ComponentInfo>();
                ret.AddRange(component.CorrespondingDrawingsPath);
                foreach (var i in component.Children)
                {
                    ret.Add(i);
                }
               
                return ret;
            }
            return null;
        }
    }
}
