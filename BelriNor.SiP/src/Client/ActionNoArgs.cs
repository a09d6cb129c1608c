/*
 * Delegate type for a callback that takes no arguments and returns nothing.
 */
namespace BelriNor.SiP.Client
{
	internal delegate void ActionNoArgs();
}
