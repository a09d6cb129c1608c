using ZALROVO.Interfaces.Logic;
using ZALROVO.Interfaces.Motion;
using ZALROVO.Interfaces.Oscilloscope;
using ZALROVO.Interfaces.Parameter;
using ZALROVO.Interfaces.PowerSupply;
using ZALROVO.Interfaces.System;

namespace ZALROVO.ZALROVOConnection
{
    /// <summary>
    /// Provides sub classes after connection establishment.
    /// </summary>
    internal interface IEALConnectionAfterConnection
    {
        /// <summary>
        /// Gets the logic object that is valid after connection establishment.
        /// </summary>
        ILogicWithAxes LogicAfterConnection { get; }

        /// <summary>
        /// Gets the motion object that is valid after connection establishment.
        /// </summary>
        IMotion MotionAfterConnection { get; }

        /// <summary>
        /// Gets the oscilloscope w/ multi-axis object that is valid after connection establishment.
        /// </summary>
        IOscilloscopeWithAxes OscilloscopeAfterConnection { get; }


        /// <summary>
        /// Gets the parameter object that is valid after connection establishment.
        /// </summary>
        IParameterWithAxes ParameterAfterConnection { get; }

        /// <summary>
        /// Gets the system object that is valid after connection establishment, covering all axes.
        /// </summary>
        ISystemWithAxes SystemAfterConnection { get; }
        /// <summary>
        /// Gets the power supply object that is valid after connection establishment, covering all
        /// axes.
        /// </summary>
        IPowerSupplyWithAxes PowerSupplyAfterConnection { get; }
    }
}
