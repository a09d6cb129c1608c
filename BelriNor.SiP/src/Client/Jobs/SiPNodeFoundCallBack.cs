/*
 * Delegate type that takes a found SiPNode and returns nothing.
 */
namespace BelriNor.SiP.Client.Jobs
{
    public delegate void SiPNodeFoundCallBack(SiPNode foundNode);
}
