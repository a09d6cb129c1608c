/*
 * Declares a delegate for methods taking no arguments and returning nothing.
 */
namespace ZALROVO.ZALROVOConnection
{
    internal delegate void TaskDelegate();
}
