// Stand-in for the SolidWorks Document Manager interop (namespace SolidWorks.Interop.swdocumentmgr):
// the types and members the suite's code uses. The runtime objects are in StandInDocumentManager.cs.
using System;

namespace SolidWorks.Interop.swdocumentmgr
{
    public enum SwDmDocumentType { swDmDocumentUnknown = 0, swDmDocumentPart = 1, swDmDocumentAssembly = 2, swDmDocumentDrawing = 3 }

    /// <summary>
    /// Text, Date and YesOrNo are 1, 2 and 4 in this stub, unlike the Document Manager, where they
    /// are 30, 64 and 11.
    /// </summary>
    public enum SwDmCustomInfoType { swDmCustomInfoUnknown = 0, swDmCustomInfoText = 1, swDmCustomInfoDate = 2, swDmCustomInfoNumber = 3, swDmCustomInfoYesOrNo = 4 }

    public enum SwDmDocumentOpenError
    {
        swDmDocumentOpenErrorNone = 0, swDmDocumentOpenErrorFail = 1, swDmDocumentOpenErrorNonSW = 2,
        swDmDocumentOpenErrorFileNotFound = 3, swDmDocumentOpenErrorFileReadOnly = 4
    }

    public enum SwDmDocumentSaveError { swDmDocumentSaveErrorNone = 0, swDmDocumentSaveErrorFail = 1, swDmDocumentSaveErrorReadOnly = 2 }

    public enum swDmExternalReferenceType_e { swDmExternalRefTypeComponent = 0, swDmExternalRefTypeDrawingView = 1, swDmExternalRefTypeOther = 2 }

    public enum swDmFileReferenceInfo { swDmFileReferenceInfo_NotFound = 0, swDmFileReferenceInfo_Found = 1 }

    public enum SwDmPreviewError { swDmPreviewErrorNone = 0, swDmPreviewErrorNoPreview = 1, swDmPreviewErrorFail = 2 }

    public enum SwDmReferenceStatus { swDmReferenceStatus_None = 0, swDmReferenceStatus_Broken = 1 }

    [Flags]
    public enum SwDmSearchFilters
    {
        SwDmSearchForPart = 1, SwDmSearchForAssembly = 2, SwDmSearchForDrawing = 4, SwDmSearchSubfolders = 8,
        SwDmSearchInContextReference = 16, SwDmSearchRootAssemblyFolder = 32, SwDmSearchExternalReference = 64
    }

    public enum SwDmXmlDataError { swDmXmlDataErrorNone = 0, swDmXmlDataErrorFail = 1 }

    public interface SwDMClassFactory
    {
        object GetApplication(string LicenseKey);
    }

    public interface ISwDMApplication4
    {
        ISwDMDocument GetDocument(string FullPathName, SwDmDocumentType docType, bool allowReadOnly, out SwDmDocumentOpenError result);
        SwDMSearchOption GetSearchOptionObject();
    }

    public interface SwDMSearchOption
    {
        void AddSearchPath(string newPath);
        int SearchFilters { get; set; }
    }

    public interface ISwDMDocument
    {
        bool AddCustomProperty(string FieldName, SwDmCustomInfoType FieldType, string FieldValue);
        object Application { get; }
        void CloseDoc();
        ISwDMConfigurationMgr ConfigurationManager { get; }
        bool DeleteCustomProperty(string FieldName);
        string FullName { get; }
        string GetActiveSheetName();
        string GetCustomProperty2(string FieldName, out SwDmCustomInfoType FieldType);
        object GetCustomPropertyNames();
        string GetCustomPropertyValues(string FieldName, ref SwDmCustomInfoType FieldType, ref string LinkedTo);
        object GetSheets();
        int GetVersion();
        object GetViews();
        void GetXmlStream(string FileName, ref SwDmXmlDataError Error);
        void ReplaceReference(string CurrentReferenceName, string NewReferenceName);
        SwDmDocumentSaveError Save();
        bool SetCustomProperty(string FieldName, string FieldValue);
    }

    public interface ISwDMDocument6 : ISwDMDocument { object GetSheetNames(); }

    public interface ISwDMDocument13 : ISwDMDocument6
    {
        object GetAllExternalReferences4(SwDMSearchOption pSearchOption, ref object BrokenRefVar, ref object IsVirtual, ref object TimeStamp);
    }

    public interface ISwDMDocument14 : ISwDMDocument13 { }

    public interface ISwDMDocument17 : ISwDMDocument14 { void GetChangedReferences(ref object OldReferences, ref object NewReferences); }

    public interface ISwDMDocument19 : ISwDMDocument17
    {
        /// <summary>The same call as ISwDMDocument13.GetAllExternalReferences4, in the out form some callers use.</summary>
        object GetAllExternalReferences4(SwDMSearchOption pSearchOption, out object BrokenRefVar, out object IsVirtual, out object TimeStamp);
    }

    public interface SwDMDocument17 : ISwDMDocument17 { }

    public interface ISwDMConfigurationMgr
    {
        string GetActiveConfigurationName();
        object GetConfigurationByName(string ConfigName);
        int GetConfigurationCount();
        object GetConfigurationNames();
    }

    public interface ISwDMConfiguration9
    {
        object GetComponents();
    }

    public partial interface ISwDMConfiguration14 : ISwDMConfiguration9
    {
        bool AddCustomProperty(string FieldName, SwDmCustomInfoType FieldType, string FieldValue);
        bool DeleteCustomProperty(string FieldName);
        void GetAllCustomPropertyNamesAndValues(out object Names, out object Types, out object LinkedTo, out object Values);
        string GetCustomProperty2(string FieldName, out SwDmCustomInfoType FieldType);
        object GetCustomPropertyNames();
        object GetPreviewBitmap(out SwDmPreviewError result);
        object GetPreviewPNGBitmap(out SwDmPreviewError result);
        bool SetCustomProperty(string FieldName, string FieldValue);
    }

    public interface ISwDMComponent9
    {
        string ConfigurationName { get; }
        int ExcludeFromBOM { get; }
        object GetDocument(bool AllowReadOnly, ref SwDmDocumentOpenError Error);
        bool IsEnvelope();
        bool IsSuppressed();
    }

    public interface ISwDMSheet3
    {
        object GetPreviewPNGBitmap(out SwDmPreviewError result);
        string Name { get; }
    }

    public interface ISwDMSheet4 : ISwDMSheet3
    {
        object GetViews();
    }

    public interface ISwDMView { }

    public interface ISwDMView2 : ISwDMView
    {
        string ReferencedConfiguration { get; }
        string ReferencedDocument { get; }
    }
}
