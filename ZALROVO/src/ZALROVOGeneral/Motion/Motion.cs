using System;
using System.Collections.Generic;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion;
using ZALROVO.Structures;
using ZALROVO.Exceptions;
using ZALROVO.Logging;

namespace ZALROVO.ZALROVOGeneral.Motion
{
    /// <summary>
    /// Exposes the common motion functionally of the connected device
    /// </summary>
    class Motion : IMotion 
    {
        Axes _axes;
        IConnectionContainer _connectionContainer;
        IMotion _connctedDeviceMotion = null;

        /// <summary>
        /// Class Contructor
        /// </summary>
        public Motion(IConnectionContainer connectionContainer)
        {
            _connectionContainer = connectionContainer;
            // The axes collection is created once and shares the container. SetConnectedDevice
            // later binds it to device axes.
            _axes = new Axes(connectionContainer);
        }
        #region  internal interfaces

        /// <summary>
        /// Get access to the connectd device motion.
        /// </summary>
        internal IMotion ConnctedDeviceMotion { get { return _connctedDeviceMotion; } }
        #endregion

        #region  IMotionEvents Members

        /// <summary>
        /// Suggests the engineering units for the axis position
        /// </summary>
        public AxisUnits[] GetAxisUnits(Array Axes)
        {
            // The simulation check comes before the device check, so simulation calls succeed with
            // no device connected and always return null.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("AxisUnits[] GetAxisUnits(Array Axes)");
                return null;
            }

            // Without a connected device, callers get this not-connected error instead of a null
            // dereference.
            if (_connctedDeviceMotion == null) throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
            try
            {
                return _connctedDeviceMotion.GetAxisUnits(Axes);
            }
            catch (Exception exp)
            {
                // The container must also implement ICheckException, because device errors are
                // converted through it rather than passed on raw.
                throw ((ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.MotionWriteInternal);
            }
        }

        /// <summary>
        /// Return the axis acceleration, deceleration, velocity and position.
        /// </summary>
        public AxisValues[] GetAxisValues(Array Axes)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("AxisValues[] GetAxisValues(Array Axes)");
                return null;
            }

            if (_connctedDeviceMotion == null) throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
            try
            {
                return _connctedDeviceMotion.GetAxisValues(Axes);
            }
            catch (Exception exp)
            {
                throw ((ICheckException)_connectionContainer).CheckAndConvertException(exp, LoggingSource.MotionWriteInternal);
            }
        }

        /// <summary>
        /// Suggests the axis objects that have been tcongifured on the connected esc unit.
        /// </summary>
        public IAxis[] GetConfiguredAxes()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("IAxis[] GetConfiguredAxes()");
                return null;
            }

            if (_connctedDeviceMotion == null) throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED);
            try
            {
                // The count comes from the container, not the device. Axes are taken by index from
                // 0 to count minus one, so a count of zero gives an empty array.
                int numofAxisConfigured = _connectionContainer.GetNumberOfConfiguredAxis();
                List<IAxis> axesConfigured = new List<IAxis>();

                for (int axisId = 0; axisId < numofAxisConfigured; axisId++)
                {
                    // Axes here is this object's axes collection property. Each item comes from
                    // it, not directly from the device.
                    axesConfigured.Add(Axes[axisId]);
                }
                return axesConfigured.ToArray();
            }
            catch (Exception ex)
            {
                throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionWriteInternal);
            }
        }

        /// <summary>
        /// Provides an axes collection item of on the motion object.
        /// </summary>
        public IAxes Axes { get { return _axes; } }
 
        #endregion

        /// <summary>
        /// Sets the connected device object for the motion and the motion axes.
        /// </summary>
        internal void SetConnectedDevice(IMotion connctedDeviceMotion)
        {
            // The device reference is stored even when null, so later calls report not connected.
            _connctedDeviceMotion = connctedDeviceMotion;

            // A null device leaves the axes collection bound to whatever it had before. A device
            // whose axes are already bound is not rebound.
            if (connctedDeviceMotion != null && 
                _axes.ConnectedAxes != connctedDeviceMotion.Axes)
            {
                _axes.SetConnectedDevice(connctedDeviceMotion.Axes);
            }
        }
    }
}
