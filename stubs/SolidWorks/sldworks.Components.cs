// Stand-in for the SolidWorks API interop: the members the Launcher (017) and Save As (018)
// components call to open a document with an open specification, to select a component and to
// replace it in an assembly, and the Document Manager's display states of a configuration (ISwDMConfiguration10).
namespace SolidWorks.Interop.sldworks
{
    public partial interface ISldWorks
    {
        object GetOpenDocSpec(string FileName);
        ModelDoc2 OpenDoc7(DocumentSpecification Specification);
    }

    public partial interface IAssemblyDoc
    {
        bool ReplaceComponents2(string FileName, string ConfigName, bool ReplaceAllInstance, int UseConfigChoice, bool ReAttachMates);
    }

    public partial interface Component2
    {
        bool Select4(bool Append, SelectData Data, bool ShowPopup);
    }

    public interface SelectData { }
}

namespace SolidWorks.Interop.swdocumentmgr
{
    public interface ISwDMConfiguration10 : ISwDMConfiguration9
    {
        object GetDisplayStates();
    }

    public partial interface ISwDMConfiguration14 : ISwDMConfiguration10 { }
}
