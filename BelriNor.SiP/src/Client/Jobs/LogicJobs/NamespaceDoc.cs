/*
 * Empty class in the LogicJobs namespace with no members.
 */
namespace BelriNor.SiP.Client.Jobs.LogicJobs
{
    class NamespaceDoc
    {
    }
}
