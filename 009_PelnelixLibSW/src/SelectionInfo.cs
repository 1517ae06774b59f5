/*
 * Takes a one-time snapshot of what is selected in a SolidWorks document: its path, its active
 * configuration name, the total selection count, and the selected objects sorted into typed
 * arrays. The constructor walks every selection index once. For each item it collects the owning
 * component, then routes the item by selection type into the matching list. The lists become
 * arrays at the end, so each array property is non-null after construction. Later changes to the
 * document's selection are not reflected.
 */
namespace Pelnelix.Lib.SW {
  using Pelnelix.Lib;
  using Pelnelix.Lib.SW;
  using Pelnelix.Lib.SW.ExtensionMethods;
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using SolidWorks.Interop.sldworks;
  using SolidWorks.Interop.swconst;
  
  public class SelectionInfo {
    
    /// <summary>
    /// Full path of the document; an empty string when GetPathName returns null.
    /// </summary>
    public string DocumentFullName {
      get;
      protected set;
    }
    
    /// <summary>
    /// Left empty when the document is a drawing.
    /// </summary>
    public string DocumentActiveConfName {
      get;
      protected set;
    }
    
    /// <summary>
    /// Count of all selected items, including types that no array below collects.
    /// </summary>
    public int TotalSelectedObjectCount {
      get;
      protected set;
    }
    
    /// <summary>
    /// Distinct components taken from every selected item, whatever its selection type.
    /// </summary>
    public SolidWorks.Interop.sldworks.Component2[] SelectedComponents {
      get;
      protected set;
    }
    
    public SolidWorks.Interop.sldworks.Feature[] SelectedFeatures {
      get;
      protected set;
    }
    
    public SolidWorks.Interop.sldworks.DrawingComponent[] SelectedDrawingComponents {
      get;
      protected set;
    }
    
    public SolidWorks.Interop.sldworks.View[] SelectedDrawingViews {
      get;
      protected set;
    }
    
    public SolidWorks.Interop.sldworks.SketchPoint[] SelectedSketchPoints {
      get;
      protected set;
    }
    
    public SolidWorks.Interop.sldworks.DisplayDimension[] SelectedDisplayDimensions {
      get;
      set;
    }
    
    public SolidWorks.Interop.sldworks.Face[] SelectedFaces {
      get;
      set;
    }
    
    public SolidWorks.Interop.sldworks.Edge[] SelectedEdges {
      get;
      set;
    }
    
    public SelectionInfo(SolidWorks.Interop.sldworks.ModelDoc2 doc) {
      if ((doc == null)) {
        throw new System.ArgumentNullException("doc");
      }
      this.DocumentFullName = (doc.GetPathName() ?? "");
      // For drawings the configuration is not read. Any other document must return a configuration
      // from ActiveConfiguration, or reading Name throws NullReferenceException.
      this.DocumentActiveConfName = doc.IsDrawing() ? "" : doc.ActiveConfiguration().Name;
      // The as cast yields null when the manager is unavailable, and that case becomes an
      // exception naming the document.
      SolidWorks.Interop.sldworks.SelectionMgr swSelectionMgr = (doc.SelectionManager as SolidWorks.Interop.sldworks.SelectionMgr);
      if ((swSelectionMgr == null)) {
        throw new System.InvalidOperationException(string.Format("Impossible to obtain selection manager from document \'{0}\'.", (doc.GetPathName() ?? "")));
      }
      // -1 as the mark argument counts selections regardless of mark. The same value is passed to
      // every call in the loop.
      this.TotalSelectedObjectCount = swSelectionMgr.GetSelectedObjectCount2(-1);
      System.Collections.Generic.List<SolidWorks.Interop.sldworks.Component2> selCompsList = new System.Collections.Generic.List<SolidWorks.Interop.sldworks.Component2>();
      System.Collections.Generic.List<SolidWorks.Interop.sldworks.Feature> selFeatsList = new System.Collections.Generic.List<SolidWorks.Interop.sldworks.Feature>();
      System.Collections.Generic.List<SolidWorks.Interop.sldworks.DrawingComponent> selDrComps = new System.Collections.Generic.List<SolidWorks.Interop.sldworks.DrawingComponent>();
      System.Collections.Generic.List<SolidWorks.Interop.sldworks.View> selDrViews = new System.Collections.Generic.List<SolidWorks.Interop.sldworks.View>();
      System.Collections.Generic.List<SolidWorks.Interop.sldworks.SketchPoint> selDrSketchPoints = new System.Collections.Generic.List<SolidWorks.Interop.sldworks.SketchPoint>();
      System.Collections.Generic.List<SolidWorks.Interop.sldworks.DisplayDimension> selDisplayDims = new System.Collections.Generic.List<SolidWorks.Interop.sldworks.DisplayDimension>();
      System.Collections.Generic.List<SolidWorks.Interop.sldworks.Face> selFaces = new System.Collections.Generic.List<SolidWorks.Interop.sldworks.Face>();
      System.Collections.Generic.List<SolidWorks.Interop.sldworks.Edge> selEdges = new System.Collections.Generic.List<SolidWorks.Interop.sldworks.Edge>();
      // Selection indices run from 1 to the count inclusive. Example: with three items selected,
      // si takes 1, 2 and 3.
      for (int si = 1; (si <= this.TotalSelectedObjectCount); si++) {
        // The owning component is gathered for every item before the type switch, so a face
        // selected in an assembly also contributes its component. The Contains check keeps each
        // component only once.
        SolidWorks.Interop.sldworks.Component2 selComp = swSelectionMgr.GetSelectedObjectsComponent3(si, -1);
        if (((selComp != null) 
                    && (selCompsList.Contains(selComp) == false))) {
          selCompsList.Add(selComp);
        }
        // Types not listed in this switch add nothing beyond the component gathered above.
        SolidWorks.Interop.swconst.swSelectType_e objType = ((SolidWorks.Interop.swconst.swSelectType_e)(swSelectionMgr.GetSelectedObjectType3(si, -1)));
        switch (objType) {
          case SolidWorks.Interop.swconst.swSelectType_e.swSelBODYFEATURES:
            SolidWorks.Interop.sldworks.Feature selFeat = (swSelectionMgr.GetSelectedObject6(si, -1) as SolidWorks.Interop.sldworks.Feature);
            if (selFeat != null) selFeatsList.Add(selFeat);
            break;
          case SolidWorks.Interop.swconst.swSelectType_e.swSelCOMPONENTS:
            //Obtain component in assembly document...
            if (doc.IsAssembly()) {
              // The same query and duplicate check as above, so a component already gathered is
              // not added twice.
              SolidWorks.Interop.sldworks.Component2 selAsmComp = swSelectionMgr.GetSelectedObjectsComponent3(si, -1);
              if (((selAsmComp != null) 
                          && (selCompsList.Contains(selAsmComp) == false))) {
                selCompsList.Add(selAsmComp);
              }
            }
            else if (doc.IsDrawing()) {
              // In drawings the selected object itself is cast to a drawing component. Other
              // document kinds add nothing in this case.
              SolidWorks.Interop.sldworks.DrawingComponent selDrawComp = (swSelectionMgr.GetSelectedObject6(si, -1) as SolidWorks.Interop.sldworks.DrawingComponent);
              if ((selDrawComp != null)) {
                selDrComps.Add(selDrawComp);
              }
            }
            break;
          case SolidWorks.Interop.swconst.swSelectType_e.swSelDIMENSIONS:
            SolidWorks.Interop.sldworks.DisplayDimension selDisplayDim = (swSelectionMgr.GetSelectedObject6(si, -1) as SolidWorks.Interop.sldworks.DisplayDimension);
            if (selDisplayDim != null) selDisplayDims.Add(selDisplayDim);
            break;
          case SolidWorks.Interop.swconst.swSelectType_e.swSelDRAWINGVIEWS:
            // Views come from a dedicated call instead of GetSelectedObject6.
            var view = swSelectionMgr.GetSelectedObjectsDrawingView2(si, -1);
            if (view != null) selDrViews.Add(view);
            break;
          case SolidWorks.Interop.swconst.swSelectType_e.swSelEDGES:
            // Failed casts are skipped silently, so an array can hold fewer items than were
            // selected of its type.
            SolidWorks.Interop.sldworks.Edge selEdge = (swSelectionMgr.GetSelectedObject6(si, -1) as SolidWorks.Interop.sldworks.Edge);
            if (selEdge != null) selEdges.Add(selEdge);
            break;
          case SolidWorks.Interop.swconst.swSelectType_e.swSelFACES:
            SolidWorks.Interop.sldworks.Face selFace = (swSelectionMgr.GetSelectedObject6(si, -1) as SolidWorks.Interop.sldworks.Face);
            if (selFace != null) selFaces.Add(selFace);
            break;
          // Three sketch point selection types share one list. The as cast drops any object that
          // is not a SketchPoint.
          case SolidWorks.Interop.swconst.swSelectType_e.swSelSKETCHPOINTS:
          case SolidWorks.Interop.swconst.swSelectType_e.swSelEXTSKETCHPOINTS:
          case SolidWorks.Interop.swconst.swSelectType_e.swSelSKETCHPOINTFEAT:
            SolidWorks.Interop.sldworks.SketchPoint selSkPoint = (swSelectionMgr.GetSelectedObject6(si, -1) as SolidWorks.Interop.sldworks.SketchPoint);
            if (selSkPoint != null) selDrSketchPoints.Add(selSkPoint);
            break;
        }
      }
      // Every list is converted even when empty, so callers get zero-length arrays rather than
      // null.
      this.SelectedComponents = selCompsList.ToArray();
      this.SelectedDrawingComponents = selDrComps.ToArray();
      this.SelectedFeatures = selFeatsList.ToArray();
      this.SelectedDrawingViews = selDrViews.ToArray();
      this.SelectedSketchPoints = selDrSketchPoints.ToArray();
      this.SelectedDisplayDimensions = selDisplayDims.ToArray();
      this.SelectedEdges = selEdges.ToArray();
      this.SelectedFaces = selFaces.ToArray();
    }
  }
}
