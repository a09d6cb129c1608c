/*
 * Logic variant exposing the axes interface, whose Axes property returns null.
 */
using ZALROVO.Interfaces.Logic;

namespace ZALROVO.EALEFC.Logic
{
    internal class LogicWithAxes : Logic, ILogicWithAxes
    {
        public ILogicAxes Axes
        {
            get { return null; }
        }
    }
}
