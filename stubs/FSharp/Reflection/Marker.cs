// Stand-in for the old FSharp.Core's Microsoft.FSharp.Reflection namespace: 003 only imports it.
namespace Microsoft.FSharp.Reflection
{
    internal static class NamespaceMarker
    {
    }
}
