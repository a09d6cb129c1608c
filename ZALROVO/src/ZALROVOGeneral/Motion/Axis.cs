/*
 * Presents one device axis through IAxis and IDrive and lets the program run with no hardware
 * attached: the container's ApisSimulation flag, read at the start of each member that would reach
 * the device, chooses between a logged fixed sample and the bound device. The device reference is
 * held in one field that SetConnectedDevice fills. That call also hands the device's Movement and
 * ProcessControl objects down to the two child wrappers made in the constructor, so callers keep
 * the same child references. Reads go straight to the device behind a not-connected guard and
 * convert failures as MotionRead. Commands and setters capture their arguments in a closure, wrap
 * it in a GeneralTask and leave running it to ExecuteTask. Outside simulation, SetConnectedDevice
 * must be called with a non-null axis before the guarded members can succeed.
 */
using System;

namespace ZALROVO.ZALROVOGeneral.Motion
{
    using ZALROVO.Exceptions;
    using ZALROVO.Structures;
    using ZALROVO.Enums;
    using ZALROVO.Interfaces.Axis;
    using ZALROVO.Interfaces.Motion;
    using global::System.Globalization;

    using ZALROVO.ZALROVOConnection;
    using ZALROVO.Logging;
    using ZALROVO.ZALROVOGeneral.Motion.ProcessControl;
    
    /// <summary>
    /// Wraps one device axis. Every member first checks ApisSimulation. In simulation it only
    /// writes a log line and returns a fixed sample, and never touches _connectedDeviceAxis, so it
    /// works with no device bound. Otherwise reads call the device directly on the caller's thread,
    /// and writes are wrapped in a GeneralTask and handed to the container's ExecuteTask.
    /// </summary>
    internal class Axis: IAxis, IDrive
    {
        /// <summary>
        /// Stays null until SetConnectedDevice is called with a device. Every non-simulated member
        /// except SlaveIndex and AxisRef checks it through RaiseExeptionIfNotConnected.
        /// </summary>
        private IAxis _connectedDeviceAxis = null;
        /// <summary>
        /// This is held for the life of the object and passed to both child wrappers.
        /// ApisSimulation and LoggingEnabled are read from it on each call rather than copied into
        /// fields, so changing them on the container changes how this axis behaves from the next
        /// member access on.
        /// </summary>
        private IConnectionContainer _connectionContainer;
        /// <summary>
        /// This is created once in the constructor and not reassigned anywhere in this class.
        /// SetConnectedDevice only redirects it to the device's Movement object, so the reference
        /// handed out by the Movement property stays the same across rebinding.
        /// </summary>
        private Movement _movement;
        /// <summary>
        /// This is the ProcessControl type inside the ProcessControl namespace. Like _movement, it
        /// is built once and later only rebound through its own SetConnectedDevice.
        /// </summary>
        private ProcessControl.ProcessControl _processControl;

        /// <summary>
        /// Инициализация класса
        /// </summary>
        /// <param name="_connectionContainer">Контейнер подключения</param>
        public Axis(IConnectionContainer _connectionContainer)
        {
            // This container is the single source of the simulation flag, the logging settings,
            // the exception conversion and task execution for this axis and both child wrappers.
            this._connectionContainer = _connectionContainer;
            // The child wrappers are created once here with the same container, so the Movement
            // and ProcessControl references stay the same for the life of this object.
            // SetConnectedDevice later binds them to the device's own children.
            _processControl = new ProcessControl.ProcessControl(_connectionContainer);
            // Neither child receives a device here, so both stay unbound until SetConnectedDevice
            // is called with an axis. The order of the two constructions does not matter, because
            // neither child is given the other.
            _movement = new Movement(_connectionContainer);
        }

        /// <summary>
        /// Устройство привязано к оси
        /// </summary>
        public IAxis ConnectedDeviceAxis
        {
            // Returns null until a device is bound.
            get { return _connectedDeviceAxis; }
        }

        /// <summary>
        /// Индекс подключенной оси
        /// </summary>
        public int SlaveIndex
        {
            // The getter runs synchronously in both branches and queues nothing. The simulation
            // branch writes a log line on each read, so polling this property in simulation adds
            // one log entry per poll.
            get
            {
                // In simulation this returns the sample index 1 without a connected device.
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("int get_SlaveIndex");
                    // The sample index 1 is a constant that does not depend on the instance. In
                    // simulation, several Axis objects therefore report the same slave index and
                    // cannot be told apart by it.
                    return 1;
                }
                else
                {
                    // There is no connection check or exception conversion here, so with no device
                    // bound this dereferences null directly.
                    return _connectedDeviceAxis.SlaveIndex;
                }
            }
        }

        /// <summary>
        /// Ссылка на ось
        /// </summary>
        public AxisRef AxisRef
        {
            // Like SlaveIndex, this getter logs on each simulated read and answers synchronously
            // in both branches.
            get
            {
                // A fresh default AxisRef is built on each simulated read. Simulated callers
                // therefore receive a value that carries no real axis reference.
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("Structures.AxisRef get_AxisRef");
                    // A default-constructed AxisRef serves as the simulation sample.
                    return new AxisRef();
                }
                else
                {
                    // Like SlaveIndex, this reads the device without RaiseExeptionIfNotConnected
                    // or conversion.
                    return _connectedDeviceAxis.AxisRef;
                }
            }
        }

        /// <summary>
        /// Управление процессом оси
        /// </summary>
        public IProcessControl ProcessControl
        {
            // Returns the wrapper built in the constructor, not the device's object, so callers
            // keep one reference across rebinding.
            get { return _processControl; }
        }

        /// <summary>
        /// Оценка завершения перемещения
        /// </summary>
        public bool InVelocity
        {
            // This is the first of the guarded getters. The boolean, numeric, string and enum
            // reads below follow the same steps: test ApisSimulation, and on true log the
            // signature text and return a sample. Otherwise they run the connection guard, read
            // the device inside try, and rethrow any failure through the container tagged
            // MotionRead.
            get
            {
                // The flag is read on each access rather than stored. One Axis therefore returns
                // samples or device values depending on the container's state at the moment of the
                // call.
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("bool get_InVelocity");
                    // The sample is the constant false. A loop that polls InVelocity waiting for
                    // true keeps looping in simulation, because nothing in this class changes the
                    // sample.
                    return false;
                }
                else
                {
                    // The check sits outside the try, so the "not connected" exception reaches the
                    // caller as thrown and is not passed through CheckAndConvertException.
                    RaiseExeptionIfNotConnected();
                    // The try covers only the device read. Anything thrown by the simulation
                    // branch or the guard is outside the conversion.
                    try
                    {
                        // The device value is read afresh on each call, and this wrapper caches
                        // nothing, so two consecutive reads can return different results.
                        return _connectedDeviceAxis.InVelocity;
                    }
                    catch (Exception ex)
                    {
                        // Any device failure is rethrown as whatever CheckAndConvertException
                        // returns, tagged as a motion read. The original exception is handed in,
                        // so the conversion decides what the caller sees.
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
        }

        /// <summary>
        /// Был нарушен верхний предел скорости
        /// </summary>
        public bool IsVelocityHighLimitActive
        {
            // This follows the same read pattern as InVelocity. The flag comes straight from the
            // bound device, and no threshold is evaluated in this wrapper.
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("bool get_IsVelocityHighLimitActive");
                    // In simulation the high velocity limit is reported as not active, so code
                    // that reacts to limit violations sees none.
                    return false;
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        return _connectedDeviceAxis.IsVelocityHighLimitActive;
                    }
                    catch (Exception ex)
                    {
                        // Limit flags and measured values share the MotionRead tag. The source tag
                        // alone does not say which getter failed; only the exception itself
                        // carries that.
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
        }

        /// <summary>
        /// Был нарушен нижний предел скорости
        /// </summary>
        public bool IsVelocityLowLevelWaring
        {
            // This passes the device's own flag through unchanged under the standard read pattern.
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("bool get_IsVelocityLowLevelWaring");
                    // The sample is false, the same as the other limit flags in simulation.
                    return false;
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        return _connectedDeviceAxis.IsVelocityLowLevelWaring;
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
        }

        /// <summary>
        /// Был нарушен верхний предел крутящего момента
        /// </summary>
        public bool IsTorqueHighLimitActive
        {
            // This reads the torque high-limit flag under the same pattern as the velocity flags.
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("bool get_IsTorqueHighLimitActive");
                    // This is false in simulation, together with both velocity flags, so a
                    // simulated axis reports no active limit of any kind.
                    return false;
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        return _connectedDeviceAxis.IsTorqueHighLimitActive;
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
        }

        /// <summary>
        /// Like ProcessControl, this returns the wrapper that was bound in SetConnectedDevice.
        /// </summary>
        public IMovement Movement
        {
            // This is a plain field return with no simulation check and no guard. It works before
            // any device is bound, and it works in both modes.
            get { return _movement; }
        }

        /// <summary>
        /// Очистить ошибку
        /// </summary>
        public void ClearError()
        {
            // In simulation nothing is queued. The call only logs.
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void ClearError()");
            }
            else
            {
                // The device call is deferred into a task. The connection check and the read of
                // _connectedDeviceAxis happen when the task runs, not when ClearError is called,
                // so the device that gets used is the one bound at execution time.
                TaskDelegate task = () =>
                {
                    // A failed check inside the task surfaces wherever ExecuteTask reports task
                    // errors, not necessarily to this method's caller.
                    RaiseExeptionIfNotConnected();
                    // The try also covers the logging block. An exception from the cast or from
                    // RaiseLog is converted with the MotionWrite tag, and the device's ClearError
                    // is then not reached.
                    try
                    {
                        // LoggingEnabled is tested before the source mask, so the message is never
                        // built when logging is off.
                        if (_connectionContainer.LoggingEnabled)
                        {
                            // The container is cast explicitly to ILoggingInternalInterface. If
                            // the container does not implement that interface, the cast throws
                            // InvalidCastException, which the catch below converts. The cast is
                            // reached only when LoggingEnabled is true.
                            ILoggingInternalInterface iConnectionContainter = (ILoggingInternalInterface)_connectionContainer;
                            // The MotionWriteInternal bit must be set in the container's
                            // LoggingSource mask. Other bits in the mask do not matter.
                            if ((iConnectionContainter.LoggingSource & LoggingSource.MotionWriteInternal) == LoggingSource.MotionWriteInternal)
                            {
                                // This is a fixed message with no format arguments, so it needs no
                                // culture handling, unlike the Reboot message.
                                const string INFO = "Clear error";

                                // The entry is raised under MotionWriteInternal, the same bit
                                // tested just above, so the log source matches the mask bit that
                                // allowed it.
                                iConnectionContainter.RaiseLog(LoggingSource.MotionWriteInternal, INFO);
                            }
                        }

                        // The device is cleared only after the log entry, so the log records the
                        // attempt even when the device call throws.
                        _connectedDeviceAxis.ClearError();
                    }
                    catch (Exception e)
                    {
                        // Conversion uses MotionWrite. This is a separate source from the
                        // MotionWriteInternal tag of the log entry above.
                        throw _connectionContainer.CheckAndConvertException(e, LoggingSource.MotionWrite);
                    }
                };
                // The task gets the container so it can run in that container's context.
                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                // ClearError returns once ExecuteTask returns. Whether the device has been cleared
                // by then, and where a failure inside the task is reported, are both decided by
                // ExecuteTask.
                _connectionContainer.ExecuteTask(taskExpression);
            }

        }

        /// <summary>
        /// Получить лимит ускорения
        /// </summary>
        public double GetAccelerationLimitBip()
        {
            // This is the numeric read pattern. In simulation it logs and returns 5; otherwise it
            // reads the value synchronously from the device.
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("double GetAccelerationLimitBip()");
                // Numeric reads in simulation all return the fixed sample 5, whatever the unit.
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    // The device's double is returned as is. Units and scaling are left to the
                    // device.
                    return _connectedDeviceAxis.GetAccelerationLimitBip();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }

        }

        /// <summary>
        /// Получить ускорение
        /// </summary>
        public double GetActualAcceleration()
        {
            // This uses the same pattern as GetAccelerationLimitBip. A simulated caller cannot
            // tell a limit from an actual value, because both read as 5.
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("double GetActualAcceleration()");
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    return _connectedDeviceAxis.GetActualAcceleration();
                }
                catch (Exception ex)
                {
                    // Errors from measured values are tagged MotionRead, the same as errors from
                    // the limit reads.
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить частоту
        /// </summary>
        public double GetActualFrequency()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("double GetActualFrequency()");
                // The sample is fixed. For example, a simulated check of GetActualFrequency
                // against GetFrequencyLimitPos compares 5 with 5, so an "at or above the limit"
                // test is true.
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    return _connectedDeviceAxis.GetActualFrequency();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить текущее положение
        /// </summary>
        public double GetActualPosition()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("double GetActualPosition()");
                // The simulated position stays at 5. It does not follow commanded motion, because
                // writes in simulation only log.
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    return _connectedDeviceAxis.GetActualPosition();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить крутящий момент
        /// </summary>
        public double GetActualTorque()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("double GetActualTorque()");
                // The simulated torque is 5 regardless of SetTorqueLimitBip or any drive state.
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    // Torque is read through IAxis here. ActualTorque further down reaches the
                    // device through the IDrive cast instead.
                    return _connectedDeviceAxis.GetActualTorque();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить текущую скорость
        /// </summary>
        public double GetActualVelocity()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("double GetActualVelocity()");
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    // This reads through IAxis. ActualVelocity further down reads a value of the
                    // same kind through the IDrive cast, so the two members call different device
                    // members. In simulation both return 5.
                    return _connectedDeviceAxis.GetActualVelocity();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить тип оси
        /// </summary>
        public short GetAxisType()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("short GetAxisType()");
                // The literal 5 is converted implicitly to short, the return type of this method.
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    // The device's short axis-type code is returned unchanged. This wrapper does
                    // not interpret it.
                    return _connectedDeviceAxis.GetAxisType();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить состояние оси
        /// </summary>
        public AxisCondition GetCondition()
        {
            // This is the condition sample for simulation. SetCondition in simulation only logs,
            // so this stays deactivated after a simulated SetCondition.
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("Enums.AxisCondition GetCondition()");
                // The simulation reports the axis as deactivated.
                return AxisCondition.AXIS_CONDITION_DEACTIVATED;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    // The enum comes straight from the device. Nothing here checks it against the
                    // defined AxisCondition values.
                    return _connectedDeviceAxis.GetCondition();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить код диагностики
        /// </summary>
        public int GetDiagnosisNumber()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("int GetDiagnosisNumber()");
                // The simulated diagnosis number is a fixed 5. It is not derived from IsError,
                // which reads false in simulation.
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    return _connectedDeviceAxis.GetDiagnosisNumber();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить текст диагностики
        /// </summary>
        public string GetDiagnosisText()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("string GetDiagnosisText()");
                // String reads in simulation return the fixed sample "abc".
                return "abc";
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    // The device's text is returned as given, with no trimming, and null or empty
                    // is not replaced.
                    return _connectedDeviceAxis.GetDiagnosisText();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить текущее интерполяционное положение
        /// </summary>
        public double GetInterpolatedPosition()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("double GetInterpolatedPosition()");
                // The simulated interpolated position equals the simulated actual position, since
                // both are 5.
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    // The interpolated position is a separate device call from GetActualPosition,
                    // so the two can differ on a real device.
                    return _connectedDeviceAxis.GetInterpolatedPosition();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить текущий момент интерполируемой оси 
        /// </summary>
        public double GetInterpolatedTorque()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("double GetInterpolatedTorque()");
                // The interpolated torque sample is 5, the same as the actual torque sample.
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    return _connectedDeviceAxis.GetInterpolatedTorque();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить скорость интерполируемой оси
        /// </summary>
        public double GetInterpolatedVelocity()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("double GetInterpolatedVelocity()");
                // The interpolated velocity sample is 5. GetActualVelocity, ActualVelocity and
                // CmdVelocity also read 5 in simulation.
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    return _connectedDeviceAxis.GetInterpolatedVelocity();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить лимит скачка
        /// </summary>
        public double GetJerkLimitBip()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("double GetJerkLimitBip()");
                // This pairs with SetJerkLimitBip. In simulation, a set followed by this get still
                // returns 5.
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    return _connectedDeviceAxis.GetJerkLimitBip();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить коэффициент модуля
        /// </summary>
        public double GetModulo()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("double GetModulo()");
                // In simulation this returns 5 regardless of any value passed to SetModulo.
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    // The modulo value is passed back as the device reports it. This wrapper
                    // applies no wrapping of positions by it.
                    return _connectedDeviceAxis.GetModulo();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить название оси
        /// </summary>
        public string GetName()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("string GetName()");
                // The simulated name is "abc". SetName in simulation does not change it.
                return "abc";
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    return _connectedDeviceAxis.GetName();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить мин. преддельное положение
        /// </summary>
        public double GetPositionLimitNeg()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("double GetPositionLimitNeg()");
                // In simulation both position limits read 5, so the negative and positive limits
                // are equal and the allowed range has zero width.
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    return _connectedDeviceAxis.GetPositionLimitNeg();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить макс. преддельное положение
        /// </summary>
        public double GetPositionLimitPos()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("double GetPositionLimitPos()");
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    // The positive limit is read independently of the negative one. Nothing here
                    // checks that it is the larger of the two.
                    return _connectedDeviceAxis.GetPositionLimitPos();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить перемещение
        /// </summary>
        public double GetSlaveDriveFeedTravel()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("double GetSlaveDriveFeedTravel()");
                // The feed travel sample is 5, like the other numeric reads.
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    return _connectedDeviceAxis.GetSlaveDriveFeedTravel();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить состояние привода
        /// </summary>
        public int GetState()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("int GetState()");
                // This is an int state from IAxis. The State property further down returns a
                // DriveState instead, and in simulation the two differ: 5 versus BB.
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    return _connectedDeviceAxis.GetState();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить расширенное состояние привода
        /// </summary>
        public int GetStateExtended()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("int GetStateExtended()");
                // The extended state sample is also 5, so in simulation GetState and
                // GetStateExtended return the same number.
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    return _connectedDeviceAxis.GetStateExtended();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить ограничение крутящего момента
        /// </summary>
        public double GetTorqueLimitBip()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("double GetTorqueLimitBip()");
                // The torque limit reads 5 in simulation, equal to the simulated actual torque.
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    return _connectedDeviceAxis.GetTorqueLimitBip();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить мин. скорость
        /// </summary>
        public double GetVelocityLimitNeg()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("double GetVelocityLimitNeg()");
                // Like the position limits, both velocity limits read 5 in simulation, so the
                // simulated range has zero width.
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    return _connectedDeviceAxis.GetVelocityLimitNeg();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить макс. скорость
        /// </summary>
        public double GetVelocityLimitPos()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("double GetVelocityLimitPos()");
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    return _connectedDeviceAxis.GetVelocityLimitPos();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить макс. частоту
        /// </summary>
        public double GetFrequencyLimitPos()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("double GetFrequencyLimitPos()");
                // The frequency limits follow the same pattern. Positive and negative both read 5
                // in simulation.
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    return _connectedDeviceAxis.GetFrequencyLimitPos();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить мин. частоту
        /// </summary>
        public double GetFrequencyLimitNeg()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("double GetFrequencyLimitNeg()");
                return 5;
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    return _connectedDeviceAxis.GetFrequencyLimitNeg();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Загрузить параметры по умолчанию
        /// </summary>
        public void LoadDefaultParameters()
        {
            // In simulation this logs and queues nothing, so no defaults are loaded and later
            // simulated reads keep their fixed samples.
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void LoadDefaultParameters()");
            }
            else
            {
                // Same deferred pattern as ClearError. The device is read and checked only when
                // the task runs.
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        if (_connectionContainer.LoggingEnabled)
                        {
                            ILoggingInternalInterface iConnectionContainter = (ILoggingInternalInterface)_connectionContainer;
                            if ((iConnectionContainter.LoggingSource & LoggingSource.MotionWriteInternal) == LoggingSource.MotionWriteInternal)
                            {
                                // This is a fixed message without format arguments.
                                const string INFO = "Load default parameters";

                                iConnectionContainter.RaiseLog(LoggingSource.MotionWriteInternal, INFO);
                            }
                        }

                        // Errors from this call are converted under the MotionRead source, unlike
                        // the other queued writes.
                        _connectedDeviceAxis.LoadDefaultParameters();
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e, LoggingSource.MotionRead);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                // ExecuteTask decides when the reset reaches the device. Reads issued right after
                // this call go directly to the device, and this class does not order them after
                // the queued task.
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// Перезагрузить
        /// </summary>
        /// <param name="timeOut">Таймаут</param>
        public void Reboot(int timeOut)
        {
            // In simulation only the signature is logged. The timeout value is not written to the
            // log in this branch.
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void Reboot(int timeOut)");
            }
            else
            {
                // timeOut is captured by the closure, so the task uses the value given at call
                // time even if it runs later.
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        if (_connectionContainer.LoggingEnabled)
                        {
                            ILoggingInternalInterface iConnectionContainter = (ILoggingInternalInterface)_connectionContainer;
                            if ((iConnectionContainter.LoggingSource & LoggingSource.MotionWriteInternal) == LoggingSource.MotionWriteInternal)
                            {
                                // Invariant culture keeps the number's format in the log the same
                                // on every locale.
                                string info = string.Format(CultureInfo.InvariantCulture, "Reboot: timeOut:{0}", timeOut);

                                // For timeOut 3000 the text is "Reboot: timeOut:3000". A negative
                                // value such as -1 appears as "-1".
                                iConnectionContainter.RaiseLog(LoggingSource.MotionWriteInternal, info);
                            }
                        }

                        // The log entry is raised before the reboot command, so a logged timeout
                        // does not mean the device accepted the reboot.
                        _connectedDeviceAxis.Reboot(timeOut);
                    }
                    catch (Exception e)
                    {
                        // Reboot failures are tagged MotionWrite, like ClearError failures.
                        throw _connectionContainer.CheckAndConvertException(e, LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// Задать лимит ускорения
        /// </summary>
        /// <param name="accelerationLimit">Устанавливаемое значение</param>
        public void SetAccelerationLimitBip(double accelerationLimit)
        {
            // In simulation the requested limit is not stored, so GetAccelerationLimitBip keeps
            // returning 5.
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void SetAccelerationLimitBip(double accelerationLimit)");
            }
            else
            {
                // Settings are queued like commands. This method returns after ExecuteTask, and
                // whether the value has reached the device by then depends on ExecuteTask.
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // The value is passed through unchanged. Range checks, if any, are left to
                        // the device.
                        _connectedDeviceAxis.SetAccelerationLimitBip(accelerationLimit);
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e,
                            LoggingSource.MotionWrite);
                    }
                };

                // This setter raises no MotionWriteInternal entry. Of the queued writes, only
                // ClearError, LoadDefaultParameters, Reboot, SetCondition and PowerOn log before
                // they call the device.
                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// Задать состояние оси
        /// </summary>
        /// <param name="condition">Устанавливаемое значение</param>
        public void SetCondition(AxisCondition condition)
        {
            // Simulation drops the requested condition, and GetCondition keeps returning
            // AXIS_CONDITION_DEACTIVATED.
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void SetCondition(Enums.AxisCondition condition)");
            }
            else
            {
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        if (_connectionContainer.LoggingEnabled)
                        {
                            ILoggingInternalInterface iConnectionContainter = (ILoggingInternalInterface)_connectionContainer;
                            if ((iConnectionContainter.LoggingSource & LoggingSource.MotionWriteInternal) == LoggingSource.MotionWriteInternal)
                            {
                                // The enum is formatted by name through string.Format.
                                string info = string.Format(CultureInfo.InvariantCulture, "Set condition: condition:{0}", condition);

                                // For AXIS_CONDITION_DEACTIVATED the entry reads "Set condition:
                                // condition:AXIS_CONDITION_DEACTIVATED". A value with no defined
                                // enum name is written as its number.
                                iConnectionContainter.RaiseLog(LoggingSource.MotionWriteInternal, info);
                            }
                        }

                        // The condition captured when SetCondition was called is sent after the
                        // log entry.
                        _connectedDeviceAxis.SetCondition(condition);
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e, LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// Задать лимит скачка
        /// </summary>
        /// <param name="jerkLimit">Устанавливаемое значение</param>
        public void SetJerkLimitBip(double jerkLimit)
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void SetJerkLimitBip(double jerkLimit)");
            }
            else
            {
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // jerkLimit is the value captured when SetJerkLimitBip was called, and it
                        // is passed on unchanged.
                        _connectedDeviceAxis.SetJerkLimitBip(jerkLimit);
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e,
                            LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// Задать модуль
        /// </summary>
        /// <param name="modulo">Устанавливаемое значение</param>
        public void SetModulo(double modulo)
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void SetModulo(double modulo)");
            }
            else
            {
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // There is no check here for a zero or negative modulo. The value goes to
                        // the device as given.
                        _connectedDeviceAxis.SetModulo(modulo);
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e,
                            LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// Задать название оси
        /// </summary>
        /// <param name="name">Устанавливаемое значение</param>
        public void SetName(string name)
        {
            // Only the method signature is logged in simulation. The requested name does not
            // appear in the log.
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void SetName(string name)");
            }
            else
            {
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // name is passed as given, including null or empty.
                        _connectedDeviceAxis.SetName(name);
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e,
                            LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }

        }

        /// <summary>
        /// Задать мин. преддельное положение
        /// </summary>
        /// <param name="positionLimit">Устанавливаемое значение</param>
        public void SetPositionLimitNeg(double positionLimit)
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void SetPositionLimitNeg(double positionLimit)");
            }
            else
            {
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // The negative limit is sent on its own. Nothing here compares it with the
                        // positive limit, so the order of the two setters and their consistency
                        // are left to the caller and the device.
                        _connectedDeviceAxis.SetPositionLimitNeg(positionLimit);
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e,
                            LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// Задать макс. преддельное положение
        /// </summary>
        /// <param name="positionLimit">Устанавливаемое значение</param>
        public void SetPositionLimitPos(double positionLimit)
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void SetPositionLimitPos(double positionLimit)");
            }
            else
            {
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // The positive limit is sent independently, in a separate task from the
                        // negative one.
                        _connectedDeviceAxis.SetPositionLimitPos(positionLimit);
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e,
                            LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// Задать перемещение
        /// </summary>
        /// <param name="feedtravel">Устанавливаемое значение</param>
        public void SetSlaveDriveFeedTravel(double feedtravel)
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void SetSlaveDriveFeedTravel(double feedtravel)");
            }
            else
            {
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // The feed travel value goes to the device unchanged. In simulation,
                        // GetSlaveDriveFeedTravel still reads 5 afterwards.
                        _connectedDeviceAxis.SetSlaveDriveFeedTravel(feedtravel);
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e,
                            LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// Задать ограничение крутящего момента
        /// </summary>
        /// <param name="torqueLimit">Устанавливаемое значение</param>
        public void SetTorqueLimitBip(double torqueLimit)
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void SetTorqueLimitBip(double torqueLimit)");
            }
            else
            {
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // The torque limit is forwarded as given, with no sign or range check in
                        // this wrapper.
                        _connectedDeviceAxis.SetTorqueLimitBip(torqueLimit);
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e,
                            LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// Задать мин. скорость
        /// </summary>
        /// <param name="velocityLimit">Устанавливаемое значение</param>
        public void SetVelocityLimitNeg(double velocityLimit)
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void SetVelocityLimitNeg(double velocityLimit)");
            }
            else
            {
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // The negative velocity limit is forwarded unchanged. It is not compared
                        // with the positive velocity limit.
                        _connectedDeviceAxis.SetVelocityLimitNeg(velocityLimit);
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e,
                             LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }


        }

        /// <summary>
        /// Задать макс. скорость
        /// </summary>
        /// <param name="velocityLimit">Устанавливаемое значение</param>
        public void SetVelocityLimitPos(double velocityLimit)
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void SetVelocityLimitPos(double velocityLimit)");
            }
            else
            {
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // The positive velocity limit is queued in its own task, separate from the
                        // negative one.
                        _connectedDeviceAxis.SetVelocityLimitPos(velocityLimit);
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e,
                             LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// Задать макс. частоту 
        /// </summary>
        /// <param name="frequencyLimit">Устанавливаемое значение</param>
        public void SetFrequencyLimitPos(double frequencyLimit)
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void SetFrequencyLimitPos(double frequencyLimit)");
            }
            else
            {
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // The positive frequency limit is forwarded unchanged. Simulation drops
                        // it.
                        _connectedDeviceAxis.SetFrequencyLimitPos(frequencyLimit);
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e,
                             LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// Задать мин. частоту
        /// </summary>
        /// <param name="frequencyLimit">Устанавливаемое значение</param>
        public void SetFrequencyLimitNeg(double frequencyLimit)
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void SetFrequencyLimitNeg(double frequencyLimit)");
            }
            else
            {
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // The negative frequency limit is forwarded unchanged. Like the other
                        // limit setters, it writes no log entry outside simulation.
                        _connectedDeviceAxis.SetFrequencyLimitNeg(frequencyLimit);
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e,
                             LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// Версия прошивки
        /// </summary>
        public string Firmware
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("string get_Firmware");
                    // This is the string read pattern. Simulation returns "abc", the same sample
                    // as GetName, ApplicationType, SerialNumber and Message.
                    return "abc";
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // The firmware text comes from the device through IAxis, not through the
                        // IDrive cast.
                        return _connectedDeviceAxis.Firmware;
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
        }

        /// <summary>
        /// Тип приложения прошивки
        /// </summary>
        public string ApplicationType
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("string get_ApplicationType");
                    return "abc";
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // The application type is read through IAxis. Its failures are converted
                        // as MotionRead.
                        return _connectedDeviceAxis.ApplicationType;
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
        }

        /// <summary>
        /// Режим управления
        /// </summary>
        public OperatingModes SelectedOperatingMode
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("Enums.OperatingModes get_SelectedOperatingMode");
                    // The simulation reports drive-controlled positioning, whatever value was last
                    // set.
                    return OperatingModes.DriveControlledPositioning;
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // Outside simulation the mode is read synchronously. A get right after a
                        // set sees the new mode only if ExecuteTask has already run the queued
                        // setter task.
                        return _connectedDeviceAxis.SelectedOperatingMode;
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
            // Setting the mode is queued like any other write. In simulation the value is dropped,
            // so a later get still returns the sample.
            set
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("Enums.OperatingModes set_SelectedOperatingMode");
                }
                else
                {
                    TaskDelegate task = () =>
                    {
                        RaiseExeptionIfNotConnected();
                        try
                        {
                            // value is captured when the setter is called.
                            _connectedDeviceAxis.SelectedOperatingMode = value;
                        }
                        catch (Exception e)
                        {
                            // Mode-change failures are tagged MotionWrite.
                            throw _connectionContainer.CheckAndConvertException(e,
                                LoggingSource.MotionWrite);
                        }
                    };

                    GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                    _connectionContainer.ExecuteTask(taskExpression);
                }
            }
        }


        /// <summary>
        /// Привод в аварийном состоянии
        /// </summary>
        public bool IsError
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("bool IsError");
                    // This is false in simulation, while GetDiagnosisNumber returns 5 and
                    // GetDiagnosisText returns "abc" at the same time, because the samples are
                    // independent of one another.
                    return false;
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        return _connectedDeviceAxis.IsError;
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
        }

        /// <summary>
        /// Цель достигнута
        /// </summary>
        public bool TargetPosReached
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("bool TargetPosReached");
                    // A simulated move does not report reaching its target, because the sample
                    // stays false.
                    return false;
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        return _connectedDeviceAxis.TargetPosReached;
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
        }

        /// <summary>
        /// Интерполятор остановлен
        /// </summary>
        public bool InterpolatorHalted
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("bool InterpolatorHalted");
                    // This stays false in simulation, while WaitUntilInterpolatorHalted returns
                    // right after logging. Polling this flag therefore does not see the halt that
                    // the wait method appears to complete.
                    return false;
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        return _connectedDeviceAxis.InterpolatorHalted;
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
        }

        /// <summary>
        /// Получить единицы измерения
        /// </summary>
        public AxisUnits GetUnits()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("AxisUnits GetUnits()");
                // A default-constructed AxisUnits is the simulated result. Its contents are
                // whatever AxisUnits holds by default.
                return new AxisUnits();
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    return _connectedDeviceAxis.GetUnits();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Получить значения оси
        /// </summary>
        public AxisValues GetValues()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("AxisValues GetValues()");
                // A default-constructed AxisValues is returned in simulation, so its numbers do
                // not match the 5 returned by the individual numeric getters.
                return new AxisValues();
            }
            else
            {
                RaiseExeptionIfNotConnected();
                try
                {
                    // The values object comes from the device in one call. This wrapper does not
                    // assemble it from the individual getters.
                    return _connectedDeviceAxis.GetValues();
                }
                catch (Exception ex)
                {
                    throw _connectionContainer.CheckAndConvertException(ex,
                        LoggingSource.MotionRead);
                }
            }
        }

        /// <summary>
        /// Поддерживает мульти-IP механизм
        /// </summary>
        public bool MultiIp
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("bool MultiIp");
                    // The sample is false, so a simulated drive does not report multi-IP support.
                    return false;
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // Members of IDrive are reached through a cast of the bound axis. The cast
                        // is inside the try, so a device that is not an IDrive raises an
                        // InvalidCastException that then passes through conversion.
                        return ((IDrive)_connectedDeviceAxis).MultiIp;
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
        }

        /// <summary>
        /// Серийный номер
        /// </summary>
        public string SerialNumber
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("string SerialNumber");
                    return "abc";
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // This uses the same IDrive cast as MultiIp. The cast is repeated on each
                        // access, and nothing is cached.
                        return ((IDrive)_connectedDeviceAxis).SerialNumber;
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
        }

        /// <summary>
        /// Питание
        /// </summary>
        public bool On
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("bool On");
                    return false;
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // Power state is read through the IDrive cast on each access.
                        return ((IDrive)_connectedDeviceAxis).On;
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
            // In simulation the assignment is only logged, so reading On afterwards still gives
            // false.
            set
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("bool set_On");
                }
                else
                {
                    // Assigning On forwards to the device's On setter, while PowerOn calls the
                    // device's PowerOn method. Both are queued, but only PowerOn writes a
                    // MotionWriteInternal entry.
                    TaskDelegate task = () =>
                    {
                        RaiseExeptionIfNotConnected();
                        try
                        {
                            ((IDrive)_connectedDeviceAxis).On = value;
                        }
                        catch (Exception e)
                        {
                            // Failures from the On setter are tagged MotionWrite.
                            throw _connectionContainer.CheckAndConvertException(e,
                                LoggingSource.MotionWrite);
                        }
                    };

                    GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                    _connectionContainer.ExecuteTask(taskExpression);
                }
            }
        }

        /// <summary>
        /// Включить
        /// </summary>
        /// <param name="on">флаг включения</param>
        public void PowerOn(bool on)
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void PowerOn(bool on)");
            }
            else
            {
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        if (_connectionContainer.LoggingEnabled)
                        {
                            ILoggingInternalInterface iConnectionContainter = (ILoggingInternalInterface)_connectionContainer;
                            if ((iConnectionContainter.LoggingSource & LoggingSource.MotionWriteInternal) == LoggingSource.MotionWriteInternal)
                            {
                                // The flag is logged as the bool's text form.
                                string info = string.Format(CultureInfo.InvariantCulture, "Power on: on flag:{0}", on);
                                // For on = true the entry reads "Power on: on flag:True". A bool
                                // formats as True or False.
                                iConnectionContainter.RaiseLog(LoggingSource.MotionWriteInternal, info);
                            }
                        }

                        ((IDrive)_connectedDeviceAxis).PowerOn(on);
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e,
                            LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// Активация привода
        /// </summary>
        public void EnableDrive()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void EnableDrive()");
            }
            else
            {
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    // No log entry is written before enabling. The call goes through the IDrive
                    // cast inside the try, so a non-IDrive device leads to a converted
                    // InvalidCastException.
                    try
                    {
                        ((IDrive)_connectedDeviceAxis).EnableDrive();
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e,
                            LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// Деактивация привода
        /// </summary>
        public void DisableDrive()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void DisableDrive()");
            }
            else
            {
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    // Disabling is forwarded the same way as enabling. Each is a separate queued
                    // task.
                    try
                    {
                        ((IDrive)_connectedDeviceAxis).DisableDrive();
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e,
                            LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// Останов
        /// </summary>
        public void Halt()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void Halt()");
            }
            else
            {
                // Halt gets no priority here. It is wrapped and handed to ExecuteTask exactly like
                // a parameter write, so its order relative to earlier queued writes is decided by
                // ExecuteTask.
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        ((IDrive)_connectedDeviceAxis).Halt();
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e,
                            LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// Фактическая скорость
        /// </summary>
        public double ActualVelocity
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("double ActualVelocity");
                    return 5;
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // This reads through IDrive. GetActualVelocity above reads through IAxis,
                        // so the two can reach different device members.
                        return ((IDrive)_connectedDeviceAxis).ActualVelocity;
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
        }

        /// <summary>
        /// Фактическое положение
        /// </summary>
        public double ActualPosition
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("double ActualPosition");
                    return 5;
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // The IDrive position read is separate from GetActualPosition and
                        // GetInterpolatedPosition. All three return 5 in simulation.
                        return ((IDrive)_connectedDeviceAxis).ActualPosition;
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
        }

        /// <summary>
        /// Фактический крутящий момент
        /// </summary>
        public double ActualTorque
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("double ActualTorque");
                    return 5;
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // This is the IDrive torque read. It is separate from GetActualTorque, and
                        // both return 5 in simulation.
                        return ((IDrive)_connectedDeviceAxis).ActualTorque;
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
        }

        /// <summary>
        /// Сообщение
        /// </summary>
        public string Message
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("string Message");
                    return "abc";
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        // The drive message is returned as the device gives it. In simulation it
                        // is "abc".
                        return ((IDrive)_connectedDeviceAxis).Message;
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
        }

        /// <summary>
        /// Выйти из PM в режиме синхронизации
        /// </summary>
        public void ExitFromPmInSync()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void ExitFromPmInSync()");
            }
            else
            {
                // Leaving the mode in sync form is queued like other commands and writes no log
                // entry.
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        ((IDrive)_connectedDeviceAxis).ExitFromPmInSync();
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e,
                            LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }

        }

        /// <summary>
        /// Переключится на PM в режиме синхронизации
        /// </summary>
        public void SwitchToPmInSync()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void SwitchToPmInSync()");
            }
            else
            {
                // Switching in sync form is queued. Its failures are converted as MotionWrite.
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        ((IDrive)_connectedDeviceAxis).SwitchToPmInSync();
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e,
                            LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// Состояние привода
        /// </summary>
        public DriveState State
        {
            get
            {
                // This is the enum state from IDrive. It is independent of the int returned by
                // GetState.
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("Enums.DriveState State");
                    // BB is the simulation sample state.
                    return DriveState.BB;
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        return ((IDrive)_connectedDeviceAxis).State;
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
        }

        /// <summary>
        /// Находится в режиме параметризации
        /// </summary>
        public bool IsInParameterisationMode
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("bool IsInParameterisationMode");
                    // This is false in simulation. SwitchToPm in simulation only logs, so this
                    // stays false after it.
                    return false;
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        return ((IDrive)_connectedDeviceAxis).IsInParameterisationMode;
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
        }

        /// <summary>
        /// Переключится на PM
        /// </summary>
        public void SwitchToPm()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void SwitchToPm()");
            }
            else
            {
                // SwitchToPm is queued like the other commands. Reads of IsInParameterisationMode
                // go straight to the device and are not ordered after this task by this class.
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        ((IDrive)_connectedDeviceAxis).SwitchToPm();
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e,
                            LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// Выйти из PM
        /// </summary>
        public void ExitFromPm()
        {
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void ExitFromPm()");
            }
            else
            {
                // ExitFromPm is forwarded through the IDrive cast in its own queued task.
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        ((IDrive)_connectedDeviceAxis).ExitFromPm();
                    }
                    catch (Exception e)
                    {
                        throw _connectionContainer.CheckAndConvertException(e,
                            LoggingSource.MotionWrite);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// This always throws the converted NotImplementedException. There is no simulation branch.
        /// </summary>
        public Interfaces.Axis.Modes.VelocityControl.IVelocityControl GetVelocityControlObj()
        {
            // CheckAndConvertException receives a fresh NotImplementedException, and its return
            // value is what gets thrown.
            throw _connectionContainer.CheckAndConvertException(new NotImplementedException(),
                LoggingSource.MotionWrite);
        }

        /// <summary>
        /// Like GetVelocityControlObj, this does not consult the simulation flag, and it throws the
        /// converted exception tagged MotionWrite even though it is a getter.
        /// </summary>
        public Interfaces.Axis.Modes.TorqueControl.ITorqueControl GetTorqueControlObj()
        {
            throw _connectionContainer.CheckAndConvertException(new NotImplementedException(),
                LoggingSource.MotionWrite);
        }

        /// <summary>
        /// This is the third mode-object getter. It also throws through the container in every
        /// mode, with no device access.
        /// </summary>
        public Interfaces.Axis.Modes.DrivePositionControl.IDriveControlPositioning GetDriveControlPositioningObj()
        {
            throw _connectionContainer.CheckAndConvertException(new NotImplementedException(),
                LoggingSource.MotionWrite);
        }

        /// <summary>
        /// The command velocity is read synchronously through IDrive and written through a queued
        /// task. Whether a get right after a set sees the new value depends on when ExecuteTask
        /// runs the task.
        /// </summary>
        public double CmdVelocity
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("double CmdVelocity");
                    return 5;
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        return ((IDrive)_connectedDeviceAxis).CmdVelocity;
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
            // In simulation the assigned value is only logged, so reading CmdVelocity afterwards
            // still gives 5.
            set
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("double set_CmdVelocity");
                }
                else
                {
                    TaskDelegate task = () =>
                    {
                        RaiseExeptionIfNotConnected();
                        // value is captured when the setter is called, and it is sent unchanged
                        // when the task runs.
                        try
                        {
                            ((IDrive)_connectedDeviceAxis).CmdVelocity = value;
                        }
                        catch (Exception e)
                        {
                            throw _connectionContainer.CheckAndConvertException(e,
                                LoggingSource.MotionWrite);
                        }
                    };

                    GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                    _connectionContainer.ExecuteTask(taskExpression);
                }
            }
        }

        /// <summary>
        /// The command acceleration follows the same split as CmdVelocity: a synchronous read and a
        /// queued write.
        /// </summary>
        public double CmdAcc
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("double CmdAcc");
                    return 5;
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        return ((IDrive)_connectedDeviceAxis).CmdAcc;
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
            // In simulation the setter only logs the signature, not the value.
            set
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("double set_CmdAcc");
                }
                else
                {
                    TaskDelegate task = () =>
                    {
                        RaiseExeptionIfNotConnected();
                        try
                        {
                            ((IDrive)_connectedDeviceAxis).CmdAcc = value;
                        }
                        catch (Exception e)
                        {
                            // Errors from this setter are converted under the MotionRead source.
                            throw _connectionContainer.CheckAndConvertException(e,
                                LoggingSource.MotionRead);
                        }
                    };

                    GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                    _connectionContainer.ExecuteTask(taskExpression);
                }
            }
        }

        /// <summary>
        /// The command deceleration follows the same split as CmdVelocity and CmdAcc.
        /// </summary>
        public double CmdDecc
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция
                    _connectionContainer.WriteLog("double CmdDecc");
                    return 5;
                }
                else
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        return ((IDrive)_connectedDeviceAxis).CmdDecc;
                    }
                    catch (Exception ex)
                    {
                        throw _connectionContainer.CheckAndConvertException(ex,
                            LoggingSource.MotionRead);
                    }
                }
            }
            // In simulation the assigned deceleration is dropped, so a later get returns 5.
            set
            {
                if (_connectionContainer.ApisSimulation)
                {
                    // симуляция set
                    _connectionContainer.WriteLog("double set_CmdDecc");
                }
                else
                {
                    TaskDelegate task = () =>
                    {
                        RaiseExeptionIfNotConnected();
                        try
                        {
                            ((IDrive)_connectedDeviceAxis).CmdDecc = value;
                        }
                        catch (Exception e)
                        {
                            // Errors from this setter are converted under the MotionRead source.
                            throw _connectionContainer.CheckAndConvertException(e,
                                LoggingSource.MotionRead);
                        }
                    };

                    GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                    _connectionContainer.ExecuteTask(taskExpression);
                }
            }
        }

        /// <summary>
        /// The wait itself runs inside the queued task, so the caller is held only as long as
        /// ExecuteTask holds it. timeoutValue is passed to the device unchanged.
        /// </summary>
        public void WaitUntilInterpolatorHalted(int timeoutValue)
        {
            // In simulation this returns right after logging, with no wait.
            if (_connectionContainer.ApisSimulation)
            {
                // симуляция
                _connectionContainer.WriteLog("void WaitUntilInterpolatorHalted(int timeoutValue)");
            }
            else
            {
                TaskDelegate task = () =>
                {
                    RaiseExeptionIfNotConnected();
                    try
                    {
                        ((IDrive)_connectedDeviceAxis).WaitUntilInterpolatorHalted(timeoutValue);
                    }
                    catch (Exception e)
                    {
                        // Failures from the wait are tagged MotionRead, unlike most of the queued
                        // commands.
                        throw _connectionContainer.CheckAndConvertException(e,
                            LoggingSource.MotionRead);
                    }
                };

                GeneralTask taskExpression = new GeneralTask(task, _connectionContainer);
                _connectionContainer.ExecuteTask(taskExpression);
            }
        }

        /// <summary>
        /// Задать соединённое устройство
        /// </summary>
        /// <param name="connectedAxis">устройство для привязывания</param>
        internal void SetConnectedDevice(IAxis connectedAxis)
        {
            // The field is replaced first. null is accepted and unbinds this axis, but the child
            // wrappers keep their previous binding, because both blocks below are skipped.
            _connectedDeviceAxis = connectedAxis;
            // This is the first of two checks on the same field. Nothing between them changes it,
            // so they act as one: with a non-null axis both children are considered, and with null
            // neither is.
            if (_connectedDeviceAxis != null)
            {
                // This compares references. The child is rebound only when the device exposes a
                // different Movement object, so binding the same device twice leaves it untouched.
                if (_movement.ConnectedDeviceMovement != _connectedDeviceAxis.Movement)
                    _movement.SetConnectedDevice(_connectedDeviceAxis.Movement);
            }
            // Example: a device A is bound, then a device B. The field becomes B, and Movement is
            // rebound if B.Movement is a different object from A.Movement. ProcessControl is then
            // handled the same way.
            if (_connectedDeviceAxis != null)
            {
                // This works the same way for ProcessControl and runs after Movement. Both
                // children follow the device being bound.
                if (_processControl.ConnectedProcessControl != _connectedDeviceAxis.ProcessControl)
                    _processControl.SetConnectedDevice(_connectedDeviceAxis.ProcessControl);
            }

        }

        /// <summary>
        /// Выбросить исключение, если устройство не подключено
        /// </summary>
        private void RaiseExeptionIfNotConnected()
        {
            // This is the common guard for every non-simulated member except SlaveIndex and
            // AxisRef.
            if (_connectedDeviceAxis == null)
            {
                // It throws the project's exception with a fixed code and no inner exception.
                throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_ERROR_CONNECTION_NOT_ESTABLISHED, null);
            }
        }
    }
}
