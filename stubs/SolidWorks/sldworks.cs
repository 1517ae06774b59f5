// Stand-in for the SolidWorks API interop (namespace SolidWorks.Interop.sldworks): only the types
// and members the suite's code uses. The runtime objects behind them are in StandIn*.cs.
using System;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ISldWorks
    {
        object ActiveDoc { get; }
        ModelDoc2 IActiveDoc2 { get; }
        bool CloseAllDocuments(bool IncludeUnsaved);
        void ExitApp();
        object Frame();
        Frame IFrameObject();
        void GetBuildNumbers2(out string BaseVersion, out string CurrentVersion, out string HotFixes);
        object GetFirstDocument();
        object GetOpenDocumentByName(string DocumentName);
        int SendMsgToUser2(string Message, int Icon, int Buttons);
        bool SetAddinCallbackInfo2(int ModuleHandle, object AddinCallbacks, int Cookie);
        object VersionHistory(string FileName);
    }

    public delegate int DSldWorksEvents_ActiveDocChangeNotifyEventHandler();
    public delegate int DSldWorksEvents_DocumentLoadNotify2EventHandler(string docTitle, string docPath);
    public delegate int DSldWorksEvents_FileOpenPostNotifyEventHandler(string FileName);
    public delegate int DSldWorksEvents_FileNewNotify2EventHandler(object NewDoc, int DocType, string TemplateName);
    public delegate int DSldWorksEvents_ActiveModelDocChangeNotifyEventHandler();
    public delegate int DSldWorksEvents_OnIdleNotifyEventHandler();

    public interface DSldWorksEvents_Event
    {
        event DSldWorksEvents_ActiveDocChangeNotifyEventHandler ActiveDocChangeNotify;
        event DSldWorksEvents_DocumentLoadNotify2EventHandler DocumentLoadNotify2;
        event DSldWorksEvents_FileOpenPostNotifyEventHandler FileOpenPostNotify;
        event DSldWorksEvents_FileNewNotify2EventHandler FileNewNotify2;
        event DSldWorksEvents_ActiveModelDocChangeNotifyEventHandler ActiveModelDocChangeNotify;
        event DSldWorksEvents_OnIdleNotifyEventHandler OnIdleNotify;
    }

    public interface SldWorks : ISldWorks, DSldWorksEvents_Event { }

    public interface Frame
    {
        int GetHWnd();
        long GetHWndx64();
        object ModelWindows { get; }
    }

    public interface ModelWindow
    {
        ModelDoc2 ModelDoc { get; }
    }

    public partial interface IModelDoc2
    {
        ConfigurationManager ConfigurationManager { get; }
        ModelDocExtension Extension { get; }
        object FirstFeature();
        object GetActiveConfiguration();
        object GetConfigurationByName(string Name);
        object GetConfigurationNames();
        object GetFirstModelView();
        object GetNext();
        string GetPathName();
        bool GetSaveFlag();
        string GetTitle();
        int GetType();
        int SaveAsSilent(string NewName, bool SaveAsCopy);
        object SelectionManager { get; }
        object VersionHistory();
    }

    public interface ModelDoc2 : IModelDoc2 { }

    public partial interface ModelDocExtension
    {
        CustomPropertyManager get_CustomPropertyManager(string ConfigName);
        object GetMassProperties(int Accuracy, ref int Status);
        int NeedsRebuild2 { get; }
    }

    public interface ConfigurationManager
    {
        Configuration ActiveConfiguration { get; }
    }

    public interface Configuration
    {
        CustomPropertyManager CustomPropertyManager { get; }
        object GetRootComponent3(bool Resolve);
        /// <summary>
        /// Read-only in this stub, unlike SolidWorks, where Configuration.Name can also be set to
        /// rename the configuration.
        /// </summary>
        string Name { get; }
    }

    public interface CustomPropertyManager
    {
        int Add3(string FieldName, int FieldType, string FieldValue, int OverwriteExisting);
        int Get5(string FieldName, bool UseCached, out string ValOut, out string ResolvedValOut, out bool WasResolved);
        int GetAll2(ref object PropNames, ref object PropTypes, ref object PropValues, ref object Resolved);
        object GetNames();
        int Set2(string FieldName, string FieldValue);
    }

    public interface Feature
    {
        object GetChildren();
        object GetFirstSubFeature();
        object GetNextFeature();
        object GetNextSubFeature();
        object GetParents();
        object GetSpecificFeature2();
        string GetTypeName2();
        object IsSuppressed2(int Config_opt, object Config_names);
    }

    public partial interface Component2
    {
        /// <summary>
        /// Read-only in this stub, unlike SolidWorks, where Component2.ExcludeFromBOM can also be
        /// set.
        /// </summary>
        bool ExcludeFromBOM { get; }
        Feature FirstFeature();
        object GetChildren();
        object GetMates();
        object GetModelDoc();
        object GetModelDoc2();
        Component2 GetParent();
        string GetPathName();
        int GetSuppression2();
        bool IsEnvelope();
        string ReferencedConfiguration { get; }
    }

    public interface Mate2
    {
        int GetMateEntityCount();
        MateEntity2 MateEntity(int Index);
    }

    public interface MateEntity2 { }

    public interface Body2
    {
        bool IsSheetMetal();
    }

    public interface CosmeticWeldBeadFolder { }
    public interface DisplayDimension { }
    public interface DrawingComponent { }
    public interface Edge { }
    public interface Face { }
    public interface SketchPoint { }
    public interface ITaskpaneView { bool DisplayWindowFromHandlex64(long Handle); }

    public interface SelectionMgr
    {
        object GetSelectedObject6(int Index, int Mark);
        int GetSelectedObjectCount2(int Mark);
        Component2 GetSelectedObjectsComponent3(int Index, int Mark);
        View GetSelectedObjectsDrawingView2(int Index, int Mark);
        int GetSelectedObjectType2(int Index);
        int GetSelectedObjectType3(int Index, int Mark);
    }

    public partial interface IPartDoc
    {
        object GetBodies2(int BodyType, bool BVisibleOnly);
    }

    public partial interface IAssemblyDoc
    {
        object GetComponents(bool ToplevelOnly);
    }

    public partial interface IDrawingDoc
    {
        object GetCurrentSheet();
        object GetSheetNames();
        IDrawingDocSheetIndexer Sheet { get; }
    }

    /// <summary>Stand-in for the indexed property DrawingDoc.Sheet[name].</summary>
    public interface IDrawingDocSheetIndexer
    {
        Sheet this[string Name] { get; }
    }

    public interface Sheet
    {
        string GetName();
        object GetViews();
    }

    public interface View
    {
        string ReferencedConfiguration { get; }
        ModelDoc2 ReferencedDocument { get; }
    }

    public interface IModelView
    {
        object GetNext();
    }

    public delegate int DModelViewEvents_DestroyNotify2EventHandler(int destroyType);
    public delegate int DModelViewEvents_RepaintNotifyEventHandler(int repaintType);

    public interface DModelViewEvents_Event
    {
        event DModelViewEvents_DestroyNotify2EventHandler DestroyNotify2;
        event DModelViewEvents_RepaintNotifyEventHandler RepaintNotify;
    }

    public interface ModelView : IModelView, DModelViewEvents_Event { }

    // Document events: one delegate per signature, shared by the three document kinds.
    public delegate int DocDestroyNotify2EventHandler(int DestroyType);
    /// <summary>
    /// In the SolidWorks interop each document kind has its own delegate types, such as
    /// DPartDocEvents_DestroyNotify2EventHandler and DAssemblyDocEvents_DestroyNotify2EventHandler,
    /// whereas this stub shares one per signature; code that names these shared types compiles only
    /// against the stub, while lambdas and method groups fit both.
    /// </summary>
    public delegate int DocFileNameNotifyEventHandler(string FileName);
    public delegate int DocFileSavePostNotifyEventHandler(int saveType, string FileName);
    public delegate int DocNotifyEventHandler();
    public delegate int DAssemblyDocEvents_ComponentStateChangeNotify2EventHandler(object componentModel, string CompName, short oldCompState, short newCompState);
    public delegate int DAssemblyDocEvents_ComponentNotifyEventHandler(object Component);

    public interface DDocEvents_Event
    {
        event DocDestroyNotify2EventHandler DestroyNotify2;
        event DocFileNameNotifyEventHandler FileSaveAsNotify2;
        event DocFileNameNotifyEventHandler FileSaveNotify;
        event DocFileSavePostNotifyEventHandler FileSavePostNotify;
        event DocNotifyEventHandler FileSavePostCancelNotify;
        event DocNotifyEventHandler NewSelectionNotify;
        event DocNotifyEventHandler UserSelectionPostNotify;
        event DocNotifyEventHandler ClearSelectionsNotify;
    }

    public interface DPartDocEvents_Event : DDocEvents_Event
    {
        event DocNotifyEventHandler WeldmentCutListUpdatePostNotify;
        event DocNotifyEventHandler ActiveConfigChangePostNotify;
    }

    public interface DAssemblyDocEvents_Event : DDocEvents_Event
    {
        event DocFileNameNotifyEventHandler FileDropNotify;
        event DocNotifyEventHandler ActiveConfigChangePostNotify;
        event DAssemblyDocEvents_ComponentStateChangeNotify2EventHandler ComponentStateChangeNotify2;
        event DAssemblyDocEvents_ComponentNotifyEventHandler ComponentDisplayStateChangeNotify;
        event DAssemblyDocEvents_ComponentNotifyEventHandler ComponentVisualPropertiesChangeNotify;
    }

    public interface DDrawingDocEvents_Event : DDocEvents_Event { }

    public interface PartDoc : IPartDoc, DPartDocEvents_Event { }
    public interface AssemblyDoc : IAssemblyDoc, DAssemblyDocEvents_Event { }
    public interface DrawingDoc : IDrawingDoc, DDrawingDocEvents_Event { }

    public interface DocumentSpecification
    {
        bool AutoMissingConfig { get; set; }
        bool AutoRepair { get; set; }
        object ComponentList { get; set; }
        string ConfigurationName { get; set; }
        bool CriticalDataRepair { get; set; }
        bool DetailingMode { get; set; }
        string DisplayState { get; set; }
        int DocumentType { get; set; }
        string FileName { get; set; }
        bool IgnoreHiddenComponents { get; set; }
        bool InteractiveAdvancedOpen { get; set; }
        bool InteractiveComponentSelection { get; set; }
        bool LightWeight { get; set; }
        bool LoadExternalReferencesInMemory { get; set; }
        bool LoadModel { get; set; }
        bool Query { get; set; }
        bool ReadOnly { get; set; }
        bool Selective { get; set; }
        string SheetName { get; set; }
        bool Silent { get; set; }
        bool UseLightWeightDefault { get; set; }
        bool UseSpeedPak { get; set; }
        bool ViewOnly { get; set; }
    }
}
