// Stand-in for the SolidWorks constants interop (namespace SolidWorks.Interop.swconst): the enums the
// suite's code uses. Document types carry the values the code mixes with plain numbers; flags are bits.
using System;

namespace SolidWorks.Interop.swconst
{
    public enum swDocumentTypes_e { swDocNONE = 0, swDocPART = 1, swDocASSEMBLY = 2, swDocDRAWING = 3 }

    public enum swBodyType_e { swSolidBody = 0, swSheetBody = 1 }

    [Flags]
    public enum swCommandItemType_e { swMenuItem = 1, swToolbarItem = 2 }

    public enum swComponentSuppressionState_e
    {
        swComponentSuppressed = 0, swComponentLightweight = 1, swComponentFullyResolved = 2, swComponentResolved = 3
    }

    public enum swCustomInfoAddResult_e
    {
        swCustomInfoAddResult_AddedOrChanged = 0, swCustomInfoAddResult_GenericFail = 1,
        swCustomInfoAddResult_MismatchAgainstExistingType = 2, swCustomInfoAddResult_MismatchAgainstSpecifiedType = 3
    }

    public enum swCustomInfoGetResult_e
    {
        swCustomInfoGetResult_CachedValue = 0, swCustomInfoGetResult_ResolvedValue = 1, swCustomInfoGetResult_NotPresent = 2
    }

    public enum swCustomInfoSetResult_e
    {
        swCustomInfoSetResult_OK = 0, swCustomInfoSetResult_NotPresent = 1, swCustomInfoSetResult_TypeMismatch = 2
    }

    /// <summary>
    /// Text, Date and YesOrNo are 1, 2 and 4 in this stub, unlike SolidWorks, where they are 30, 64
    /// and 11; Number is 3 in both.
    /// </summary>
    public enum swCustomInfoType_e { swCustomInfoUnknown = 0, swCustomInfoText = 1, swCustomInfoDate = 2, swCustomInfoNumber = 3, swCustomInfoYesOrNo = 4 }

    public enum swCustomPropertyAddOption_e
    {
        swCustomPropertyOnlyIfNew = 0, swCustomPropertyDeleteAndAdd = 1, swCustomPropertyReplaceValue = 2
    }

    [Flags]
    public enum swDocTemplateTypes_e { swDocTemplateTypePART = 2, swDocTemplateTypeASSEMBLY = 4, swDocTemplateTypeDRAWING = 8 }

    public enum swFileSaveTypes_e { swFileSave = 0, swFileSaveAs = 1, swFileSaveAsCopy = 2, swFileSaveAsCopyAndOpen = 3 }

    public enum swInConfigurationOpts_e
    {
        swThisConfiguration = 1, swAllConfiguration = 2, swSpecifyConfiguration = 3, swLinkedToParent = 4
    }

    public enum swMassPropertiesStatus_e { swMassPropertiesStatus_OK = 0, swMassPropertiesStatus_UnknownError = 1, swMassPropertiesStatus_NoBody = 2 }

    public enum swMessageBoxBtn_e { swMbAbortRetryIgnore = 1, swMbOk = 2, swMbOkCancel = 3, swMbRetryCancel = 4, swMbYesNo = 5, swMbYesNoCancel = 6 }

    public enum swMessageBoxIcon_e { swMbWarning = 1, swMbInformation = 2, swMbQuestion = 3, swMbStop = 4 }

    public enum swMessageBoxResult_e { swMbHitAbort = 1, swMbHitIgnore = 2, swMbHitNo = 3, swMbHitOk = 4, swMbHitRetry = 5, swMbHitYes = 6, swMbHitCancel = 7 }

    [Flags]
    public enum swModelRebuildStatus_e { swFullyRebuilt = 0, swNonFrozenFeaturesNeedRebuild = 1, swFrozenFeaturesNeedRebuild = 2 }

    /// <summary>
    /// Only nothing, edges and faces share their numbers with SolidWorks; the rest differ there
    /// (components are 20, dimensions 14, drawing views 12), so a plain number from the real API
    /// would name another kind here.
    /// </summary>
    public enum swSelectType_e
    {
        swSelNOTHING = 0, swSelEDGES = 1, swSelFACES = 2, swSelDIMENSIONS = 3, swSelBODYFEATURES = 4,
        swSelSKETCHPOINTS = 5, swSelEXTSKETCHPOINTS = 6, swSelSKETCHPOINTFEAT = 7, swSelCOMPONENTS = 8,
        swSelDRAWINGVIEWS = 9
    }
}
