// Stand-in for the namespaces DevComponents.DotNetBar.Rendering and DotNetBarXP (the library's earlier namespace),
// which the callers import without using a type from them.
namespace DevComponents.DotNetBar.Rendering
{
    internal static class NamespaceMarker
    {
    }
}

namespace DotNetBarXP
{
    internal static class NamespaceMarker
    {
    }
}
