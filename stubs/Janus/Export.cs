// Stand-in for the commercial Janus GridEX grid: its Export namespace, which the Commons code
// imports but whose exporter it never calls. Only the namespace is kept.
namespace Janus.Windows.GridEX.Export
{
    internal static class NamespaceMarker
    {
    }
}
