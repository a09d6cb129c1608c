/*
 * Empty class that only anchors the BelriNor.SiP.Client namespace.
 */
namespace BelriNor.SiP.Client
{
    class NamespaceDoc
    {
    }
}
