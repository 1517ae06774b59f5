// Namespaces that files import with a using line but take no type from. The internal type gives
// ViewModel an entry in the assembly, so that users in other assemblies compile too.
namespace Pelnelix.Lib.UI.WPF.Extensions
{
}

namespace Pelnelix.Lib.UI.WPF.ViewModel
{
    internal static class NamespaceMarker
    {
    }
}
