// Stand-in for the SolidWorks add-in interop (namespace SolidWorks.Interop.swpublished).
namespace SolidWorks.Interop.swpublished
{
    /// <summary>What the host calls on an add-in when it loads and unloads it.</summary>
    public interface SwAddin
    {
        bool ConnectToSW(object ThisSW, int Cookie);
        bool DisconnectFromSW();
    }
}
