/*
 * Forwards motion commands for one axis to a device-specific IMovement object that is attached
 * later through SetConnectedDevice, and wraps each call in the same checks. Every public method
 * first asks the connection container whether API simulation is on. If it is, the method only
 * writes its signature to the container log and returns, and query methods give a fixed default.
 * Otherwise it throws a ZALROVOException when no device object is attached, calls the device, and
 * passes any exception through the container's ICheckException conversion, tagged as a motion read
 * or write. Most commands are packed into a delegate inside a GeneralTask and handed to the
 * container's ExecuteTask, while the gear, cam, flex-profile and query calls run directly on the
 * caller's thread.
 */
using System;
using ZALROVO.Exceptions;
using ZALROVO.Enums;
using ZALROVO.Structures;
using System.Globalization;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion;
using ZALROVO.Logging;

namespace ZALROVO.ZALROVOGeneral.Motion 
{
    /// <summary>
    /// Implements IMovement and IMovementForEFC. The IMovementForEFC members are implemented
    /// explicitly, so they can only be reached through an IMovementForEFC reference.
    /// </summary>
    internal class Movement : IMovement,
                              IMovementForEFC
    {
        #region Private members
        /// <summary>
        /// Error code thrown whenever a call needs the device object and none is attached. It
        /// reuses the connection-not-established code, so callers see the same code as for a
        /// missing connection.
        /// </summary>
        private const int DEVICE_HAS_NO_MOVEMENT = Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED;
        /// <summary>
        /// Container that supplies the simulation flag, logging, task execution and exception
        /// conversion. It is set once in the constructor and used by every method.
        /// </summary>
        ZALROVO.Interfaces.Axis.IConnectionContainer _connectionContainer;
		/// <summary>
		/// Device-side movement object that real calls are forwarded to. It stays null until
		/// SetConnectedDevice is called, and every non-simulated call checks it before use.
		/// </summary>
		IMovement _connectedDeviceMovementObj = null;
		#endregion
        #region Constructors
        /// <summary>
        /// Stores only the container, so the instance cannot issue real commands until
        /// SetConnectedDevice supplies a device object.
        /// </summary>
        public Movement(IConnectionContainer connectionContainer)
        {
			_connectionContainer = connectionContainer;
			
        }
        #endregion
		
		#region Internal Properties
		/// <summary>
		/// Returns the currently attached device object, or null when none has been set.
		/// </summary>
		internal IMovement ConnectedDeviceMovement
		{
			get{return _connectedDeviceMovementObj;}
		}
		#endregion        
        #region IMovement Members
        /// <summary>
        /// Runs synchronously on the caller's thread rather than through ExecuteTask. Because
        /// masterAxis is passed by ref, any change the device makes to it reaches the caller's
        /// variable.
        /// </summary>
        public void CamIn(ref AxisRef masterAxis, int numerator, int denominator, double fineadjust, double camShaftDistance, SyncDirection syncMode, StartMode StartMode, CamTableId camId)
        {
			// In simulation mode the call is recorded only as its signature text. No argument
			// values are logged and the device object is not consulted, so this works even before
			// SetConnectedDevice.
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("CamIn(ref Structures.AxisRef masterAxis, int numerator, int denominator, double fineadjust, double camShaftDistance, Enums.SyncDirection syncMode, Enums.StartMode StartMode, Enums.CamTableId camId)");
            }
            else
            {
			
				// Checked on the caller's thread just before the device call, because this method
				// does not go through a task.
				if(_connectedDeviceMovementObj == null)
				{
					throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
				}

				try
				{
					_connectedDeviceMovementObj.CamIn(ref masterAxis, numerator, denominator, fineadjust, camShaftDistance, syncMode, StartMode, camId);
				}
				catch (Exception ex)
				{
                    // The container turns the raw exception into the one that is rethrown.
                    // MotionWrite tags it as a command failure, unlike the MotionRead used by
                    // Status, Wait and the getters.
                    throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
				}
            }
        }

        /// <summary>
        /// Forwards all fourteen profile arguments unchanged. Nothing here validates the switching
        /// position, offsets or sync values against each other.
        /// </summary>
        public void FlexProfile(ref AxisRef masterAxis, int numerator, int denominator, double fineadjust, int setSelection, bool useSwitchingPos, double switchingPosition, ProfileStartPoint profileEntry, double masterOffset, double slaveOffset, SyncType syncMode, double syncVelocity, double syncAcceleration, ProfileExecutionMode executionMode)
        {
			if (_connectionContainer.ApisSimulation)
			{
                // The logged text is a fixed string, so it shows which method was called but not
                // with which values.
                _connectionContainer.WriteLog("void FlexProfile(ref Structures.AxisRef masterAxis, int numerator, int denominator, double fineadjust, int setSelection, bool useSwitchingPos, double switchingPosition, Enums.ProfileStartPoint profileEntry, double masterOffset, double slaveOffset, Enums.SyncType syncMode, double syncVelocity, double syncAcceleration, Enums.ProfileExecutionMode executionMode)");
            }
            else
            {

				if(_connectedDeviceMovementObj == null)
				{
					throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
				}

				try
				{
					_connectedDeviceMovementObj.FlexProfile(ref masterAxis, numerator, denominator, fineadjust, setSelection, useSwitchingPos, switchingPosition, profileEntry, masterOffset, slaveOffset, syncMode, syncVelocity, syncAcceleration, executionMode);
				}
				catch (Exception ex)
				{
                    throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
				}
            }
        }

        /// <summary>
        /// Numerator and denominator are passed straight through, so a zero denominator is not
        /// caught at this level.
        /// </summary>
        public void GearIn(ref AxisRef masterAxis, int numerator, int denominator, double fineadjust)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void GearIn(ref Structures.AxisRef masterAxis, int numerator, int denominator, double fineadjust)");
            }
            else
            {

				if(_connectedDeviceMovementObj == null)
				{
					// Thrown before the try block, so this exception reaches the caller as is and
					// is not passed through CheckAndConvertException.
					throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
				}

				try
				{
					_connectedDeviceMovementObj.GearIn(ref masterAxis, numerator, denominator, fineadjust);
				}
				catch (Exception ex)
				{
                    throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
				}
            }
        }

        /// <summary>
        /// The parameter order here is StartMode before syncMode, the reverse of CamIn, where
        /// syncMode comes before StartMode.
        /// </summary>
        public void GearInPos(ref AxisRef masterAxis, int numerator, int denominator, double fineadjust, StartMode StartMode, SyncDirection syncMode)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void GearInPos(ref Structures.AxisRef masterAxis, int numerator, int denominator, double fineadjust, Enums.StartMode StartMode, Enums.SyncDirection syncMode)");
            }
            else
            {

				if(_connectedDeviceMovementObj == null)
				{
					throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
				}

				try
				{
					_connectedDeviceMovementObj.GearInPos(ref masterAxis, numerator, denominator, fineadjust, StartMode, syncMode);
				}
				catch (Exception ex)
				{
                    throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
				}
            }
        }

        /// <summary>
        /// First of the queued commands: the device call is wrapped in a delegate and run through
        /// ExecuteTask instead of being made directly.
        /// </summary>
        public void Home()
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void Home()");
            }
            else
            {
			
				// The anonymous delegate captures this instance, so the null check and the device
				// call read _connectedDeviceMovementObj when the task runs, not when Home is
				// called.
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						_connectedDeviceMovementObj.Home();
					}
					catch (Exception ex)
					{
                        // The converted exception is thrown from inside the delegate, so whether
                        // and how it reaches Home's caller depends on ExecuteTask.
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				// A new GeneralTask is built on each call from the delegate and the container;
				// none is reused.
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// Convenience overload that always asks the device for SeqBlockChange.Immediate. Use the
        /// six-argument overload to pick another block-change mode.
        /// </summary>
        public void MoveAbsolute(double position, double velocity, double acceleration, double deceleration, double jerk)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void MoveAbsolute(double position, double velocity, double acceleration, double deceleration, double jerk)");
            }
            else
            {
            
				// Nothing reassigns the captured parameters, so the task sends exactly the values
				// that were passed in.
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						// Immediate is fixed here. For example, MoveAbsolute(100, 50, 10, 10, 0)
						// reaches the device as MoveAbsolute(100, 50, 10, 10, 0,
						// SeqBlockChange.Immediate).
						_connectedDeviceMovementObj.MoveAbsolute(position, velocity, acceleration, deceleration, jerk, SeqBlockChange.Immediate);
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// Full overload. The simulation log names this overload's own signature, so the two
        /// overloads can be told apart in the log.
        /// </summary>
        public void MoveAbsolute(double position, double velocity, double acceleration, double deceleration, double jerk, SeqBlockChange mode)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void MoveAbsolute(double position, double velocity, double acceleration, double deceleration, double jerk, SeqBlockChange mode)");
            }
            else
            {
            
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						// mode is passed as given, so calling this overload with
						// SeqBlockChange.Immediate behaves the same as the five-argument one.
						_connectedDeviceMovementObj.MoveAbsolute(position, velocity, acceleration, deceleration, jerk, mode);
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }
        
        /// <summary>
        /// Queued like the movement commands, and failures are tagged MotionWrite, unlike Wait,
        /// which reports its failures as MotionRead.
        /// </summary>
        public void WaitForAcknowledgement(int timeOut)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void WaitForAcknowledgement(int timeOut)");
            }
            else
            {
			
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						// timeOut goes to the device unchanged; zero or negative values are not
						// interpreted or rejected here.
						_connectedDeviceMovementObj.WaitForAcknowledgement(timeOut);
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }
        
        /// <summary>
        /// Has the same parameter list as MoveRelative but calls the device's separate MoveAdditive
        /// member; the two are kept apart here.
        /// </summary>
        public void MoveAdditive(double distance, double velocity, double acceleration, double deceleration, double jerk)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void MoveAdditive(double distance, double velocity, double acceleration, double deceleration, double jerk)");
            }
            else
            {
			
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
				
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						_connectedDeviceMovementObj.MoveAdditive(distance, velocity, acceleration, deceleration, jerk);
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
			
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// Forwards distance and the dynamic limits as given. No sign or zero checks apply, so a
        /// zero distance is still queued as a command.
        /// </summary>
        public void MoveRelative(double distance, double velocity, double acceleration, double deceleration, double jerk)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void MoveRelative(double distance, double velocity, double acceleration, double deceleration, double jerk)");
            }
            else
            {
            
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						_connectedDeviceMovementObj.MoveRelative(distance, velocity, acceleration, deceleration, jerk);
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// Unlike the other move commands, jerk is a short here, and the method also writes an
        /// optional diagnostic log line before issuing the command.
        /// </summary>
        public void MoveVelocity(double velocity, double acceleration, double deceleration, short jerk)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void MoveVelocity(double velocity, double acceleration, double deceleration, short jerk)");
            }
            else
            {
            
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						// Logs only when the container has logging on and its LoggingSource flags
						// contain every bit of MotionWriteInternal; a flag set missing any of
						// those bits fails the masked comparison and skips the message.
						if(_connectionContainer.LoggingEnabled == true
							&& (((ZALROVOConnection.ILoggingInternalInterface)_connectionContainer).LoggingSource & LoggingSource.MotionWriteInternal) == LoggingSource.MotionWriteInternal
							)
						{
                            // InvariantCulture fixes the number format, so an acceleration of 2.5
                            // is written as 2.5 even under a culture that uses a decimal comma.
                            // The short jerk is written as a whole number.
                            string Message = String.Format(CultureInfo.InvariantCulture, "Move velocity: velocity:{0}, acceleration:{1}, deceleration:{2}, jerk:{3}", velocity, acceleration, deceleration, jerk);
                            ((ZALROVOConnection.ILoggingInternalInterface)_connectionContainer).RaiseLog(LoggingSource.MotionWriteInternal, Message);
						}

						// The device call follows the logging inside the same try, so a failure
						// while building or raising the log message is also converted, and the
						// command is then not sent.
						_connectedDeviceMovementObj.MoveVelocity(velocity, acceleration, deceleration, jerk);
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// Queued call that opens the analog cyclic channel on the device. Nothing here enforces
        /// that this runs before WriteCyclicAnalog.
        /// </summary>
        public void OpenCyclicAnalogChannel()
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void OpenCyclicAnalogChannel()");
            }
            else
            {
            
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						_connectedDeviceMovementObj.OpenCyclicAnalogChannel();
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// Follows the same pattern as the other channel openers. This class records no state about
        /// which cyclic channel is open.
        /// </summary>
        public void OpenCyclicPositionChannel()
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void OpenCyclicPositionChannel()");
            }
            else
            {
            
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						_connectedDeviceMovementObj.OpenCyclicPositionChannel();
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// Queued opener for the torque channel; failures are reported as MotionWrite.
        /// </summary>
        public void OpenCyclicTorqueChannel()
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void OpenCyclicTorqueChannel()");
            }
            else
            {
            
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						_connectedDeviceMovementObj.OpenCyclicTorqueChannel();
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// Queued opener for the velocity channel, matching the other three openers step for step.
        /// </summary>
        public void OpenCyclicVelocityChannel()
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void OpenCyclicVelocityChannel()");
            }
            else
            {
            
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						_connectedDeviceMovementObj.OpenCyclicVelocityChannel();
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// Forwards phaseShift and its dynamics to the device's Phasing. PhasingSlave has an
        /// identical signature but calls a different device member, so swapping the two changes
        /// which device operation runs.
        /// </summary>
        public void Phasing(double phaseShift, double velocity, double acceleration, double deceleration)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void Phasing(double phaseShift, double velocity, double acceleration, double deceleration)");
            }
            else
            {
            
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						_connectedDeviceMovementObj.Phasing(phaseShift, velocity, acceleration, deceleration);
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// Same shape as Phasing: one queued call that forwards all four values unchanged.
        /// </summary>
        public void PhasingSlave(double phaseShift, double velocity, double acceleration, double deceleration)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void PhasingSlave(double phaseShift, double velocity, double acceleration, double deceleration)");
            }
            else
            {
            
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						_connectedDeviceMovementObj.PhasingSlave(phaseShift, velocity, acceleration, deceleration);
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// Short overload. Outside simulation it delegates to Power(value, 20000), so the device
        /// always receives a timeout of 20000 from this path.
        /// </summary>
        public void Power(Boolean value)
        {
			if (_connectionContainer.ApisSimulation)
			{
                // In simulation this overload logs only its own signature and does not call the
                // two-argument overload, so exactly one log line is written.
                _connectionContainer.WriteLog("void Power(bool value)");
            }
            else
            {
			
				// The two-argument overload checks ApisSimulation again before queuing. With
				// simulation off, Power(true) arrives at the device as Power(true, 20000).
				Power(value, 20000);
            }
        }

        /// <summary>
        /// Queued power command that can log its value and timeout before calling the device, for
        /// example "Power: value:True, timeout:20000".
        /// </summary>
        public void Power(Boolean value, int timeout)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void Power(bool value, int timeout)");
            }
            else
            {
			
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
				
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}
					
					try
					{
						// Uses the same two-part condition as MoveVelocity: logging must be on,
						// and every MotionWriteInternal bit must be set in the container's
						// LoggingSource.
						if(_connectionContainer.LoggingEnabled == true
							&& (((ZALROVOConnection.ILoggingInternalInterface)_connectionContainer).LoggingSource & LoggingSource.MotionWriteInternal) == LoggingSource.MotionWriteInternal
							)
						{
                            string Message = String.Format(CultureInfo.InvariantCulture, "Power: value:{0}, timeout:{1}", value, timeout);
                            ((ZALROVOConnection.ILoggingInternalInterface)_connectionContainer).RaiseLog(LoggingSource.MotionWriteInternal, Message);
						}

						_connectedDeviceMovementObj.Power(value, timeout);
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// Takes no arguments. The queued delegate only checks for the device object and calls it.
        /// </summary>
        public void SetAbsoluteMeasurement()
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void SetAbsoluteMeasurement()");
            }
            else
            {
			
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						_connectedDeviceMovementObj.SetAbsoluteMeasurement();
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// Synchronous query that returns the device's MotionStatus directly instead of queuing a
        /// task.
        /// </summary>
        public MotionStatus Status()
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("Structures.MotionStatus Status()");

                // Simulation yields default(MotionStatus), a value with every field at its default
                // rather than a real status.
                return default(Structures.MotionStatus);
            }
            else
            {
			
				if(_connectedDeviceMovementObj == null)
				{
					throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
				}
				
				try
				{
					return _connectedDeviceMovementObj.Status();
				}
				catch (Exception ex)
				{
                    // Query failures are converted with MotionRead, which classes them separately
                    // from command failures.
                    throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionRead);
				}
            }
        }

        /// <summary>
        /// The stop flag, deceleration and jerk go to the device in one queued call; this class
        /// does not check deceleration for zero or sign.
        /// </summary>
        public void Stop(Boolean stop, double deceleration, double jerk)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void Stop(bool stop, double deceleration, double jerk)");
            }
            else
            {
			
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						_connectedDeviceMovementObj.Stop(stop, deceleration, jerk);
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// Goes through ExecuteTask, whereas GearIn, GearInPos, CamIn and FlexProfile call the
        /// device directly on the caller's thread.
        /// </summary>
        public void SynchronOut()
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void SynchronOut()");
            }
            else
            {
			
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						_connectedDeviceMovementObj.SynchronOut();
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// Passes torque and torqueRamp unchanged; this class applies no limits.
        /// </summary>
        public void TorqueControl(double torque, double torqueRamp)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void TorqueControl(double torque, double torqueRamp)");
            }
            else
            {
			
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						_connectedDeviceMovementObj.TorqueControl(torque, torqueRamp);
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// Queued like the commands, but it converts failures with MotionRead, the only queued
        /// method here that does so.
        /// </summary>
        public void Wait(int timeout)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void Wait(int timeout)");
            }
            else
            {
			
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						_connectedDeviceMovementObj.Wait(timeout);
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionRead);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// Sends one cyclic analog value per call, each as its own task, so every value costs a new
        /// delegate and GeneralTask.
        /// </summary>
        public void WriteCyclicAnalog(double cyclicValue)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void WriteCyclicAnalog(double cyclicValue)");
            }
            else
            {
			
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						_connectedDeviceMovementObj.WriteCyclicAnalog(cyclicValue);
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// Position counterpart of WriteCyclicAnalog: one queued task per value, converted as
        /// MotionWrite on failure.
        /// </summary>
        public void WriteCyclicPosition(double cyclicValue)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void WriteCyclicPosition(double cyclicValue)");
            }
            else
            {
			
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						_connectedDeviceMovementObj.WriteCyclicPosition(cyclicValue);
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// Torque counterpart of the cyclic writers, with identical checks and conversion.
        /// </summary>
        public void WriteCyclicTorque(double cyclicValue)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void WriteCyclicTorque(double cyclicValue)");
            }
            else
            {
			
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						_connectedDeviceMovementObj.WriteCyclicTorque(cyclicValue);
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// Velocity counterpart of the cyclic writers. The value is captured by the delegate and
        /// sent when the task runs.
        /// </summary>
        public void WriteCyclicVelocity(double cyclicValue)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void WriteCyclicVelocity(double cyclicValue)");
            }
            else
            {
			
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						_connectedDeviceMovementObj.WriteCyclicVelocity(cyclicValue);
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// When internal motion logging is enabled, it logs, for example, "Move frequency:
        /// frequency:50, acceleration:5, deceleration:5", then makes the device call in the same
        /// task.
        /// </summary>
        public void MoveFrequency(Double frequency, Double acceleration, Double deceleration)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void MoveFrequency(double frequency, double acceleration, double deceleration)");
            }
            else
            {
			
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						if(_connectionContainer.LoggingEnabled == true
							&& (((ZALROVOConnection.ILoggingInternalInterface)_connectionContainer).LoggingSource & LoggingSource.MotionWriteInternal) == LoggingSource.MotionWriteInternal
							)
						{
							String Message = String.Format(CultureInfo.InvariantCulture,"Move frequency: frequency:{0}, acceleration:{1}, deceleration:{2}", frequency, acceleration, deceleration);
							((ZALROVOConnection.ILoggingInternalInterface)_connectionContainer).RaiseLog(LoggingSource.MotionWriteInternal, Message);
						}

						_connectedDeviceMovementObj.MoveFrequency(frequency, acceleration, deceleration);
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				
				_connectionContainer.ExecuteTask(theTask);
            }
        }

        /// <summary>
        /// This class caches neither the mode nor the index, so GetSelectedOperationMode always
        /// asks the device.
        /// </summary>
        public void SetOperationMode(OperationModeIndex index, OperationMode mode)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void SetOperationMode(OperationModeIndex index, OperationMode mode)");
            }
            else
            {
            
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						_connectedDeviceMovementObj.SetOperationMode(index, mode);
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }
        
        /// <summary>
        /// Synchronous query. In simulation it returns OperationMode.NoOpMode for any index,
        /// without consulting the device.
        /// </summary>
        public OperationMode GetSelectedOperationMode(OperationModeIndex index)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("OperationMode GetSelectedOperationMode(OperationModeIndex index)");

                return OperationMode.NoOpMode;
            }
            else
            {
            
				if(_connectedDeviceMovementObj == null)
				{
					throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
				}
				
				try
				{
					return _connectedDeviceMovementObj.GetSelectedOperationMode(index);
				}
				catch (Exception ex)
				{
                    throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionRead);
				}
            }
        }

        /// <summary>
        /// Queued. The index is not stored here, so GetSelectedOperationModeIndex reads it back
        /// from the device.
        /// </summary>
        public void SetOperationModeIndex(OperationModeIndex index)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void SetOperationModeIndex(OperationModeIndex index)");
            }
            else
            {
            
				ZALROVOConnection.TaskDelegate theDelegate = delegate
				{
					if(_connectedDeviceMovementObj == null)
					{
						throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
					}

					try
					{
						_connectedDeviceMovementObj.SetOperationModeIndex(index);
					}
					catch (Exception ex)
					{
                        throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
					}
				};
				
				ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
				_connectionContainer.ExecuteTask(theTask);
            }
        }
        
        /// <summary>
        /// In simulation it returns PrimaryOperationMode regardless of any earlier
        /// SetOperationModeIndex, because in simulation that call only logs.
        /// </summary>
        public OperationModeIndex GetSelectedOperationModeIndex()
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("OperationModeIndex GetSelectedOperationModeIndex()");

                return OperationModeIndex.PrimaryOperationMode;
            }
            else
            {
			
				if(_connectedDeviceMovementObj == null)
				{
					throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
				}
				
				try
				{
					return _connectedDeviceMovementObj.GetSelectedOperationModeIndex();
				}
				catch (Exception ex)
				{
                    throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionRead);
				}
            }
        }


        #endregion
		
        #region IMovementForEFC Members
        /// <summary>
        /// Explicit interface member. The simulation check lives here, so the private SetFrequency
        /// it calls never checks ApisSimulation itself.
        /// </summary>
        void IMovementForEFC.SetFrequency(double frequency)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("IMovementForEFC.SetFrequency(double frequency)");
            }
            else
            {
			
				SetFrequency(frequency);
            }
        }

        /// <summary>
        /// Checks simulation, then hands off to the private SetDirection, which queues the actual
        /// device call.
        /// </summary>
        void IMovementForEFC.SetDirection(Rotation_Direction direction)
        {
			if (_connectionContainer.ApisSimulation)
			{
                _connectionContainer.WriteLog("void IMovementForEFC.SetDirection(Rotation_Direction direction)");
            }
            else
            {
			
				SetDirection(direction);
            }
        }

        #endregion
        #region Methods
        #region Internal
		/// <summary>
		/// Attaches or replaces the device object used by every non-simulated call. Passing null
		/// detaches it, so later calls throw the no-movement exception, and queued tasks use
		/// whatever object is attached when they run.
		/// </summary>
		internal void SetConnectedDevice(IMovement connctedDeviceMovement)
		{
			_connectedDeviceMovementObj = connctedDeviceMovement;			
		}
		#endregion
        #region Private
		/// <summary>
		/// Private worker behind IMovementForEFC.SetFrequency. It queues a task that logs the
		/// frequency and forwards it through the device's IMovementForEFC interface.
		/// </summary>
		void SetFrequency(Double frequency)
        {
			
			ZALROVOConnection.TaskDelegate theDelegate = delegate
			{
				if(_connectedDeviceMovementObj == null)
				{
					throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
				}
				
				// The interface cast sits inside the try, so a device object that does not
				// implement IMovementForEFC raises an InvalidCastException, which is converted
				// like any other device failure.
				try
				{
					if(_connectionContainer.LoggingEnabled == true
						&& (((ZALROVOConnection.ILoggingInternalInterface)_connectionContainer).LoggingSource & LoggingSource.MotionWriteInternal) == LoggingSource.MotionWriteInternal
						)
					{
						// For example, a frequency of 12.5 yields "Set frequency: frequency:12.5".
						String Message = String.Format(CultureInfo.InvariantCulture,"Set frequency: frequency:{0}",frequency );
						((ZALROVOConnection.ILoggingInternalInterface)_connectionContainer).RaiseLog(LoggingSource.MotionWriteInternal, Message);
					}

					((IMovementForEFC)_connectedDeviceMovementObj).SetFrequency(frequency);
				}
				catch (Exception ex)
				{
                    throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
				}
			};
			
			ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
			_connectionContainer.ExecuteTask(theTask);
		}
		
		/// <summary>
		/// Private worker for IMovementForEFC.SetDirection, built like SetFrequency but carrying a
		/// Rotation_Direction value.
		/// </summary>
		void SetDirection(Rotation_Direction direction)
        {
			ZALROVOConnection.TaskDelegate theDelegate = delegate
			{
				if(_connectedDeviceMovementObj == null)
				{
					throw new ZALROVOException(DEVICE_HAS_NO_MOVEMENT, null);
				}
				
				// As in SetFrequency, the cast to IMovementForEFC is inside the try, so a device
				// object lacking that interface fails with a converted exception.
				try
				{
					if(_connectionContainer.LoggingEnabled == true
						&& (((ZALROVOConnection.ILoggingInternalInterface)_connectionContainer).LoggingSource & LoggingSource.MotionWriteInternal) == LoggingSource.MotionWriteInternal
						)
					{
						// The enum value is formatted by its member name, or as its number when
						// the value matches no named member.
						String Message = String.Format(CultureInfo.InvariantCulture,"Set direction: direction:{0}",direction );
						((ZALROVOConnection.ILoggingInternalInterface)_connectionContainer).RaiseLog(LoggingSource.MotionWriteInternal, Message);
					}

					((IMovementForEFC)_connectedDeviceMovementObj).SetDirection(direction);
				}
				catch (Exception ex)
				{
                    throw (_connectionContainer as ICheckException).CheckAndConvertException(ex, LoggingSource.MotionWrite);
				}
			};
			
			// As in the other queued calls, a new GeneralTask is built per call and handed
			// straight to the container.
			ZALROVOConnection.GeneralTask theTask = new ZALROVOConnection.GeneralTask(theDelegate, _connectionContainer);
			_connectionContainer.ExecuteTask(theTask);
        }

        #endregion
        #endregion
    }
}
