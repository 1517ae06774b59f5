// Stand-in for DevExpress.Xpf.Core.DXWindow: a plain WPF window.
namespace DevExpress.Xpf.Core
{
    public class DXWindow : System.Windows.Window
    {
    }
}
