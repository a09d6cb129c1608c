/*
 * Exposes one drive axis through several interfaces: drive, axis, velocity control, torque control
 * and drive-controlled positioning. All of them resolve to this single object, and each property
 * or method becomes a read or write of a drive parameter named by a string such as "S-0-0346".
 * Reads go through the static DoubleParameter, IntegerParameter, StringParameter and
 * BitArrayParameter helpers. Writes go through property objects or task objects, and a task acts
 * only when its Execute runs. Every call passes the connection container and axis details stored
 * by the constructor, and most public members rethrow failures after passing them to the
 * container's CheckAndConvertException. Bit fields travel as strings like "0bXXXX.XXXX.XXXX.XXXX",
 * bit 15 first, where X marks bits the call does not name.
 */
using System;
using System.Collections.Generic;

using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Axis.Modes.DrivePositionControl;
using ZALROVO.Interfaces.Axis.Modes.TorqueControl;
using ZALROVO.Interfaces.Axis.Modes.VelocityControl;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Motion;
using ZALROVO.Logging;
using ZALROVO.QueueImplementation.Properties;
using ZALROVO.Exceptions;
using ZALROVO.Parameter.ParameterReadWrite;

using System.Globalization;
using ZALROVO.Enums;
using ZALROVO.Structures;
using ZALROVO.Axis.ProcessControl;


namespace ZALROVO.Axis
{
  /// <summary>
  /// ZALROVO-part of MLC axis
  /// </summary>
  internal class Axis
    : IDrive, IAxis, IVelocityControl, ITorqueControl, IDriveControlPositioning
  {
    /// <summary>
    /// Returns the velocity control object.
    /// </summary>
    /// <returns>The velocity control object on which you can call SpecificReturnType.Modes.VelocityControl.VelocityControlSpecific features,
    /// SpecificReturnType.Modes.VelocityControl.NormalParameter features and
    /// SpecificReturnType.Modes.VelocityControl.NormalMode features.</returns>
    public IVelocityControl GetVelocityControlObj()
    {
      // Returns this same instance, so the velocity, torque and positioning views share one
      // connection, one set of axis details and the same fields; no separate object is built.
      return this;
    }
    /// <summary>
    /// Returns the torque control object.
    /// </summary>
    /// <returns>The torque control object on which you can call SpecificReturnType.Modes.TorqueControl.TorqueControlSpecific features.</returns>
    public ITorqueControl GetTorqueControlObj()
    {
      // The same object viewed through ITorqueControl; its Value, Ramp and RampTime are explicit
      // interface members, so they are reachable only through a reference of this interface type.
      return this;
    }
    /// <summary>
    /// Returns the drive controlled positioning control object.
    /// </summary>
    /// <returns>
    /// The drive controlled positioning control object on which you can call 
    /// SpecificReturnType.Modes.DrivePositionControl.DriveControlledPositioningSpecific features.
    /// </returns>
    public IDriveControlPositioning GetDriveControlPositioningObj()
    {
      // Explicit members such as CmdPosition, Start, Execute and DcpStateMode are only visible
      // through this interface reference, not through an Axis reference.
      return this;
    }
    /// <summary>
    /// Enables the drive.
    /// </summary>
    /// <remarks>Sets bit 15 of parameter P-0-4077.</remarks>
    public void EnableDrive()
    {
      try
      {
        // TaskForBit receives the parameter, bit index 15 and the new value true; nothing reaches
        // the drive until Execute runs on the next line.
        ZALROVO.QueueImplementation.Tasks.TaskForBit taskForBit = new ZALROVO.QueueImplementation.Tasks.TaskForBit(
            "P-0-4077", 15u, true, _connectionContainer, _axisDetails);
        taskForBit.Execute();
      }
      catch (Exception ex)
      {
        // Any failure, including one thrown while building the task, is handed to the connection
        // container for conversion and the returned exception is rethrown; the cast needs the
        // container to implement ICheckException, otherwise an InvalidCastException is raised
        // instead.
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionWriteInternal);
      }
    }
    /// <summary>
    /// Disables the drive.
    /// </summary>
    /// <remarks>Clears bit 15 of parameter P-0-4077.</remarks>
    public void DisableDrive()
    {
      try
      {
        // Same task as EnableDrive with false as the bit value; the two methods differ only in
        // that argument.
        ZALROVO.QueueImplementation.Tasks.TaskForBit taskForBit = new ZALROVO.QueueImplementation.Tasks.TaskForBit(
            "P-0-4077", 15u, false, _connectionContainer, _axisDetails);
        taskForBit.Execute();
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionWriteInternal);
      }
    }
    /// <summary>
    /// Initializes the velocity control.
    /// </summary>
    internal void InitializeVelocityControl(IConnectionContainer connectionContainer)
    {
      // Reassigns the container the constructor has already stored, then builds the normal-mode
      // object; _axisDetails must already be set because CreateFeatureIndtance passes it on.
      _connectionContainer = connectionContainer;
      CreateFeatureIndtance();
    }

    #region IVelocityControl Members
    /// <summary>
    /// Gets the alpha-numeric description of the warning or error last detected. Use DriveDiagnostics component for enhanced diagnostics.
    /// </summary>
    /// <value>The alpha-numeric description of the warning or error last detected.</value>
    public string Message
    {
      get
      {
        try
        {
          // Reads "S-0-0095" without the ".0.0" suffix; GetDiagnosisText reads the same parameter
          // number with the suffix and without any exception conversion.
          string retValue = StringParameter.ReadValue("S-0-0095", _connectionContainer, _axisDetails);
          return retValue;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
    }
    #endregion
    #region IMotion Members
    /// <summary>
    /// Returns 'true' if a drive error is detected.
    /// </summary>
    /// <value>'true' if a drive error is detected</value>
    public bool IsError
    {
      get
      {
        try
        {
          // Only bit 13 of "P-0-0115.0.0" is examined, so other status bits in that word do not
          // affect the result.
          bool retValue = BitArrayParameter.GetBitStatus("P-0-0115.0.0", 13, _connectionContainer, _axisDetails);
          return retValue;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
    }
    /// <summary>
    /// Gets the actual velocity.
    /// </summary>
    public double ActualVelocity
    {
      get
      {
        try
        {
          // Read on every access with nothing cached, so two reads in a row can differ while the
          // axis moves.
          double retValue = DoubleParameter.ReadValue("S-0-0040.0.0", _connectionContainer, _axisDetails);
          return retValue;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
    }
    /// <summary>
    /// Returns the actual position relative to the rotary axises modulo.
    /// </summary>
    /// <value>The actual position relative to the rotary axises modulo.</value>
    public double ActualPosition
    {
      get
      {
        try
        {
          // The value comes straight from "S-0-0386.0.0"; no modulo arithmetic is done here, so
          // any reduction to the range set by SetModulo is already in the value read.
          double retValue = DoubleParameter.ReadValue("S-0-0386.0.0", _connectionContainer, _axisDetails);
          return retValue;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
    }
    /// <summary>
    /// Gets the actual torque.
    /// </summary>
    public double ActualTorque
    {
      get
      {
        try
        {
          double retValue = DoubleParameter.ReadValue("S-0-0084.0.0", _connectionContainer, _axisDetails);
          return retValue;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
    }
    /// <summary>
    /// Returns 'true' if the drive is in parameterization mode.
    /// </summary>
    /// <value>'true' if the drive is in parameterization mode.</value>
    public bool IsInParameterisationMode
    {
      get
      {
        try
        {
          // The ushort is widened to int and any nonzero value counts as parameterization mode,
          // e.g. 1 or 3 give true and only 0 gives false.
          int retValue = IntegerParameter.ReadUshortValue("S-0-0424.0.0", _connectionContainer, _axisDetails);
          return retValue != 0;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
    }
    /// <summary>
    /// Returns the firmware-string.
    /// </summary>
    /// <value>The firmware-srting</value>
    /// <example>Output from a MLC axis: "FWA-MLD02.08-IB6A-NNNS-BUS01-APP"</example>
    /// <seealso cref="ZALROVO.Structures.AxisRef"/>
    public string Firmware
    {
      get
      {
        try
        {
          // Returned as stored in "S-0-0030.0.0"; nothing is trimmed or parsed here.
          string retValue = StringParameter.ReadValue("S-0-0030.0.0", _connectionContainer, _axisDetails);
          return retValue;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
    }
    /// <summary>
    /// Gets the application type.
    /// </summary>
    /// <value>The application type.</value>
    public string ApplicationType
    {
      get
      {
        try
        {
          // Same parameter that GetName reads and SetName writes, so renaming the axis changes
          // this value too.
          string retValue =
            StringParameter.ReadValue("S-0-0142.0.0", _connectionContainer, _axisDetails);
          return retValue;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
    }
    /// <summary>
    /// Gets the serial number.
    /// </summary>
    /// <value>The serial number.</value>
    public string SerialNumber
    {
      get
      {
        try
        {
          string retValue = null;
          // The inner catch absorbs only NotSupportedZALROVOException, so a drive without
          // "S-0-1300.0.12" yields null instead of an error; any other exception reaches the outer
          // catch and is converted as usual.
          try
          {
            retValue = StringParameter.ReadValue("S-0-1300.0.12", _connectionContainer, _axisDetails);
          }
          catch (ZALROVO.Exceptions.NotSupportedZALROVOException)
          {
            retValue = null;
          }
          return retValue;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
    }

    /// <summary>
    /// Returns true if the drive cpu has reached its target position.
    /// </summary>
    /// <value>'true' if the drive cpu has reached its target position.</value>
    public bool TargetPosReached
    {
      get
      {
        try
        {
          // Bit 2 of "S-0-0437"; InterpolatorHalted reads bit 3 of the same word and End waits for
          // bit 0 of it.
          return BitArrayParameter.GetBitStatus("S-0-0437", 2, _connectionContainer, _axisDetails);
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
    }
    /// <summary>
    /// Returns true if the interpolation of all axes has stopped.
    /// </summary>
    /// <value>'true' if the interpolation of all axes has stopped.</value>
    public bool InterpolatorHalted
    {
      get
      {
        try
        {
          // Checks bit 3 once and returns at once; WaitUntilInterpolatorHalted is the blocking
          // variant on the same bit.
          return BitArrayParameter.GetBitStatus("S-0-0437", 3, _connectionContainer, _axisDetails);

        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
    }
    /// <summary>
    /// Sets On/off the power stage (enabled).
    /// </summary>
    /// <value>'true' power stage is switched on (enabled)</value>
    public bool On
    {
      get
      {
        try
        {
          // Only bits 15 and 14 are fetched, so the returned string has digits just at those two
          // places and X elsewhere; both must be 1 for true, e.g. "0b10XX.XXXX.XXXX.XXXX" gives
          // false.
          string retValue = BitArrayParameter.GetBits("P-0-0115", _connectionContainer, _axisDetails,
                                                                  new int[2] { 15, 14 });
          return retValue == "0b11XX.XXXX.XXXX.XXXX";
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
      set
      {
        try
        {
          // TaskForOn is given this axis besides the connection and details; PowerOn builds the
          // identical task, so setting On and calling PowerOn take the same path.
          ZALROVO.QueueImplementation.Tasks.SpecificTask.TaskForOn taskForOn = new ZALROVO.QueueImplementation.Tasks.SpecificTask.TaskForOn(value, this, _connectionContainer, _axisDetails);

          taskForOn.Execute();
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionWriteInternal);
        }
      }
    }

    /// <summary>
    /// Switches the power stage of the drive on or off.
    /// </summary>
    /// <param name="on">'true' to switch the power stage on.</param>
    public void PowerOn(bool on)
    {
        try
        {
            ZALROVO.QueueImplementation.Tasks.SpecificTask.TaskForOn taskForOn = new ZALROVO.QueueImplementation.Tasks.SpecificTask.TaskForOn(on, this, _connectionContainer, _axisDetails);
            taskForOn.Execute();
        }
        catch (Exception ex)
        {
            throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionWriteInternal);
        }
    }
    /// <summary>
    /// Returns true if LcLc interface supports MultiIp
    /// </summary>
    private bool _multiIp = false;
    public bool MultiIp
    {
      get
      {
        return _multiIp;
      }
    }

    public OperatingModes SelectedOperatingMode
    {
      get
      {
        try
        {
          OperatingModes selectedOpMode;
          // Only bits 11, 9 and 8 of "P-0-0116.0.0" are fetched, and each pattern requires bit 11
          // to be 0. Example: bit 11 = 0, bit 9 = 1, bit 8 = 1 gives "0bXXXX.0X11.XXXX.XXXX" and
          // DriveControlledPositioning. Bits 9..8 = 10, or bit 11 = 1, fall to default and throw
          // ZALROVO_MOTION_OPR_NOTSUPP, which the catch below then converts.
          switch (BitArrayParameter.GetBits("P-0-0116.0.0",
              _connectionContainer, _axisDetails, new int[] { 11, 9, 8 }))
          {
            case "0bXXXX.0X00.XXXX.XXXX":
              selectedOpMode = OperatingModes.VelocityControl;
              break;
            case "0bXXXX.0X01.XXXX.XXXX":
              selectedOpMode = OperatingModes.TorqueControl;
              break;
            case "0bXXXX.0X11.XXXX.XXXX":
              selectedOpMode = OperatingModes.DriveControlledPositioning;
              break;
            default:
              throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_MOTION_OPR_NOTSUPP, null);
          }
          return selectedOpMode;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
      set
      {
        try
        {
          // Uses the same three patterns as the getter but writes them to "P-0-4028.0.0", while
          // the getter reads "P-0-0116.0.0", so a read right after a write reports what P-0-0116
          // holds at that moment.
          string bitAdvanceMode;
          switch (value)
          {
            case OperatingModes.VelocityControl:
              bitAdvanceMode = "0bXXXX.0X00.XXXX.XXXX";
              break;
            case OperatingModes.TorqueControl:
              bitAdvanceMode = "0bXXXX.0X01.XXXX.XXXX";
              break;
            case OperatingModes.DriveControlledPositioning:
              bitAdvanceMode = "0bXXXX.0X11.XXXX.XXXX";
              break;
            default:
              throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_MOTION_OPR_NOTSUPP, null);
          }
          BitsProperty bitsProperty = new BitsProperty("P-0-4028.0.0", _connectionContainer, _axisDetails);
          bitsProperty.SetNewValue(bitAdvanceMode);
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionWriteInternal);
        }
      }
    }
    /// <summary>
    /// Casts State to int; GetValues and ExitFromPmInSync use this integer form, the latter casting
    /// it back to DriveState.
    /// </summary>
    public int GetState()
    {
      return (int)State;
    }

    /// <summary>
    /// Each read makes one bit read and, when bits 15 and 14 are both 1, three further reads, so
    /// the result combines values taken at slightly different moments.
    /// </summary>
    public DriveState State
    {
      get
      {
        try
        {
          // Fetches bits 15, 14 and 4 of "P-0-0115". Bit 4 is checked first: when it is 1 the
          // state is AH whatever bits 15 and 14 hold. Otherwise bits 15..14 choose the state: 00
          // is PM, 01 is BB, 10 is Ab, and 11 needs the further reads below to pick among FC, PC
          // and AF.
          string bitDriveOff =
            BitArrayParameter.GetBits("P-0-0115", _connectionContainer, _axisDetails,
                                                  new int[3] { 15, 14, 4 });

          DriveState state;
          if (BitArrayParameter.IsBitStatusSame(bitDriveOff, "0bXXXX.XXXX.XXX1.XXXX"))
          {
            state = DriveState.AH;
          }
          else
          {
            switch (bitDriveOff)
            {
              case "0b00XX.XXXX.XXX0.XXXX":
                state = DriveState.PM;
                break;

              case "0b01XX.XXXX.XXX0.XXXX":
                state = DriveState.BB;
                break;

              case "0b10XX.XXXX.XXX0.XXXX":
                state = DriveState.Ab;
                break;

              case "0b11XX.XXXX.XXX0.XXXX":
                bool controlSection;
                try
                {
                  // Each read treats a NotSupportedZALROVOException as false, so a drive lacking one
                  // of these parameters still yields a state. Without P-0-1351 it falls through to
                  // AF.
                  controlSection = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "P-0-1351", 0);
                }
                catch (ZALROVO.Exceptions.NotSupportedZALROVOException)
                {
                  controlSection = false;
                }
                bool torqueControlSection;
                try
                {
                  torqueControlSection = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "P-0-1410", 0);
                }
                catch (ZALROVO.Exceptions.NotSupportedZALROVOException)
                {
                  torqueControlSection = false;
                }
                bool torqueControlSectionMem1;
                try
                {
                  torqueControlSectionMem1 = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "P-0-1410", 10);
                }
                catch (ZALROVO.Exceptions.NotSupportedZALROVOException)
                {
                  torqueControlSectionMem1 = false;
                }
                // With controlSection true, both P-0-1410 bits false gives FC, and bit 0 true with
                // bit 10 false gives PC; every other combination, including controlSection false
                // or bit 10 true, gives AF. Example: reads true, true, false give PC. The single &
                // does not short-circuit, which for these plain bools gives the same result.
                if (controlSection && torqueControlSection == false && torqueControlSectionMem1 == false)
                {
                  state = DriveState.FC;
                }
                else if (controlSection & torqueControlSection && torqueControlSectionMem1 == false)
                {
                  state = DriveState.PC;
                }
                else
                {
                  state = DriveState.AF;
                }

                break;

              default:
                // Reached only when the returned string matches none of the four patterns; Unknown
                // is returned rather than an exception.
                state = DriveState.Unknown;
                break;
            }
          }
          return state;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
    }
    /// <summary>
    /// Stops the drive regardless of operating mode drive control positioning or velocity control. During a 
    /// motion command active, the drive is controlled to stop. At the same time, a continuing motion command is reset. Thereby, instead of the
    /// set deceleration, a halt deceleration S-0-0405 is used. This
    /// deceleration is also used for the control cycle after a motion
    /// command is elapsed, especially during a control to a measuring
    /// position.
    /// </summary>
    public void Halt()
    {
      try
      {
        // TaskForHalt takes the connection, the axis details and true; the halt is only sent when
        // Execute runs.
        ZALROVO.QueueImplementation.Tasks.SpecificTask.TaskForHalt taskForHalt = new ZALROVO.QueueImplementation.Tasks.SpecificTask.TaskForHalt(_connectionContainer, _axisDetails, true);
        taskForHalt.Execute();
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionWriteInternal);
      }
    }

    /// <summary>
    /// Performs a reasonable operational sequence based on the nature of the motion
    /// system.
    /// I.e. control sequence, exiting from parameterizing mode, etc.
    /// </summary>
    public void ExitFromPm()
    {
      try
      {
        // Uses the CommandProperty built once in the constructor for "S-0-0422.0.0", passing
        // 10000; ExitFromPmInSync sends the same command through a new TaskForCommand instead.
        _exitFromPmCmdProp.Execute(10000);
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionWriteInternal);
      }
    }

    /// <summary>
    /// Executes a reasonable operational sequence based on the nature of the motion
    /// system.
    /// I.e. control to reset position, switching to 'parameterizing mode', etc.
    /// </summary>
    public void SwitchToPm()
    {
      try
      {
        // Same pattern as ExitFromPm for "S-0-0420.0.0"; SwitchToPmInSync sends that command
        // without reusing this stored property.
        _switchToPmCmdProp.Execute(10000);
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionWriteInternal);
      }
    }

    /// <summary>
    /// Executes the command to exit the parameterizing mode in the same thread and
    /// then waits at most 2 seconds until the drive reaches the state 'Ab' or 'bb'.
    /// </summary>
    public void ExitFromPmInSync()
    {
      try
      {
        // A new TaskForCommand is built on each call for the same "S-0-0422.0.0" that ExitFromPm
        // sends through its stored CommandProperty.
        ZALROVO.QueueImplementation.Tasks.TaskForCommand taskForComand = new ZALROVO.QueueImplementation.Tasks.TaskForCommand("S-0-0422.0.0", _connectionContainer, _axisDetails, 10000);
        taskForComand.Execute();

        // After the command, the loop polls the state by looking this axis up again through the
        // connection's Motion.Axes at _axisDetails.SlaveIndex, sleeping 200 ms between polls.
        // Starting a Stopwatch that is already running does nothing, so elapsed time counts from
        // the first pass. The loop ends on state Ab or BB or after about 2000 ms, and a timeout
        // returns normally, so the caller cannot tell the two outcomes apart. The cast needs
        // _connectionContainer to be a ZALROVOConnection.
        System.Diagnostics.Stopwatch sts = new System.Diagnostics.Stopwatch();
        DriveState state = DriveState.Unknown;
        do
        {
          sts.Start();
          state = (DriveState)((ZALROVO.ZALROVOConnection.ZALROVOConnection)_connectionContainer).Motion.Axes[_axisDetails.SlaveIndex].GetState();
          if ((state != DriveState.Ab) && (state != DriveState.BB))
          {
            System.Threading.Thread.Sleep(200);
          }
          else
          {
            sts.Stop();
            break;
          }
        } while (sts.ElapsedMilliseconds < 2000L);
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionWriteInternal);
      }
    }

    /// <summary>
    /// Performs the sequence like switch to parameterization mode in the same thread
    /// </summary>
    public void SwitchToPmInSync()
    {

      try
      {
        // No state wait follows, unlike ExitFromPmInSync, so the method returns as soon as the
        // command task has finished.
        ZALROVO.QueueImplementation.Tasks.TaskForCommand taskForComand = new ZALROVO.QueueImplementation.Tasks.TaskForCommand("S-0-0420.0.0", _connectionContainer, _axisDetails, 10000);
        taskForComand.Execute();
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionWriteInternal);
      }
    }
    #endregion


    #region TaskQueue Components

    /// <summary>
    /// Initializes a new instance of the axis.
    /// </summary>
    /// <param name="connectionContainer">The connection container.</param>
    /// <param name="axisDetails">The details of the axis.</param>
    internal Axis(IConnectionContainer connectionContainer, IAxisDetails axisDetails)
    {
      // The order matters: the two command properties and the velocity-control features take
      // _connectionContainer and _axisDetails, so both must be set first, and Movement and
      // ProcessControl receive this only after the other fields are in place.
      _connectionContainer = connectionContainer;
      _axisDetails = axisDetails;
      // Copied once; SlaveIndex returns this int copy, so it does not follow later changes to the
      // details object.
      _slaveIndex = _axisDetails.SlaveIndex;
      _exitFromPmCmdProp = new CommandProperty("S-0-0422.0.0", _connectionContainer, _axisDetails);
      _switchToPmCmdProp = new CommandProperty("S-0-0420.0.0", _connectionContainer, _axisDetails);
      InitializeVelocityControl(_connectionContainer);

      _movement = new Movement(this, _connectionContainer, _axisDetails);

      _processControl = new ProcessControl.ProcessControl(_connectionContainer, _axisDetails, this);
    }

    /// <summary>
    /// Built once per axis and reused by every ExitFromPm and SwitchToPm call.
    /// </summary>
    private CommandProperty _exitFromPmCmdProp;
    private CommandProperty _switchToPmCmdProp;
    /// <summary>
    /// Both are created in the constructor and returned by Movement and ProcessControl; the null
    /// initializers only hold until the constructor body runs.
    /// </summary>
    private IMovement _movement = null;
    private IProcessControl _processControl = null;
    private int _slaveIndex;
    IAxisDetails _axisDetails;
    IConnectionContainer _connectionContainer;
    public void WaitUntilInterpolatorHalted(int timeoutValue)
    {
      try
      {
        // Waits for bit 3 of S-0-0437 with the given timeout, the same bit InterpolatorHalted
        // reads.
        ZALROVO.Axis.Features.QueueImplementation.Tasks.TaskForWaitUntilBitSet taskWaitForBitSet = new ZALROVO.Axis.Features.QueueImplementation.Tasks.TaskForWaitUntilBitSet("S-0-0437", "0bXXXX.XXXX.XXXX.1XXX", _connectionContainer, _axisDetails, timeoutValue);
        taskWaitForBitSet.Execute();
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionWriteInternal);
      }
    }
    /// <summary>
    /// AxisRef of this axis.
    /// </summary>
    public AxisRef AxisRef
    {
      get
      {
        AxisRef axisRef = new AxisRef { axisNo = (short)(1), controlNo = (short)(0) };
        return axisRef;
      }
    }
    /// <summary>
    /// Sercos slave index of this axis.
    /// </summary>
    public int SlaveIndex
    {
      // GetUnits builds its own AxisDetails from this value rather than using _axisDetails.
      get
      {
        return _slaveIndex;
      }
    }
    /// <summary>
    /// The motion object on which you can call reference and movement components.
    /// </summary>
    public IMovement Movement
    {
      get
      {
        return _movement;
      }
    }
    /// <summary>
    /// Returns whether drive is has reached the zero cycle position.
    /// </summary>
    public bool InVelocity
    {
      get
      {
        // This and the next three properties read single bits 0, 1, 3 and 5 of "P-0-0555" and,
        // unlike most members, have no catch, so exceptions from the read reach the caller
        // unconverted.
        bool bitStatus = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "P-0-0555", 0);
        return bitStatus;
      }
    }
    /// <summary>
    /// Returns whether drive is in the 1st limitation.
    /// </summary>
    public bool IsVelocityHighLimitActive
    {
      get
      {
        bool bitStatus = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "P-0-0555", 1);
        return bitStatus;
      }
    }
    /// <summary>
    /// Return if drive is in low velocity warning.
    /// </summary>
    public bool IsVelocityLowLevelWaring
    {
      get
      {
        bool bitStatus = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "P-0-0555", 3);
        return bitStatus;
      }
    }
    /// <summary>
    /// Returns whether drive is in the 1st torque limit active.
    /// </summary>
    public bool IsTorqueHighLimitActive
    {
      get
      {
        bool bitStatus = BitArrayParameter.GetBitStatus(_connectionContainer, _axisDetails, "P-0-0555", 5);
        return bitStatus;
      }
    }
    /// <summary>
    /// The motion object on which you can call Process Control components.
    /// </summary>
    public IProcessControl ProcessControl
    {
      get
      {
        return _processControl;
      }
    }
    /// <summary>
    /// Returns the acceleration limit bipolar.
    /// </summary>
    /// <returns>Acceleration limit bipolar.</returns>
    public double GetAccelerationLimitBip()
    {
      // This and the Get/Set methods below call the parameter helpers directly with no catch, so
      // their errors are not passed through CheckAndConvertException.
      double retValue = DoubleParameter.ReadValue("S-0-0138.0.0", _connectionContainer, _axisDetails);
      return retValue;
    }
    /// <summary>
    /// Read from "S-0-0164.0.0"; GetValues uses it for its acceleration entry.
    /// </summary>
    public double GetActualAcceleration()
    {
      double retValue = DoubleParameter.ReadValue("S-0-0164.0.0", _connectionContainer, _axisDetails);
      return retValue;
    }
    /// <returns>Actual position.</returns>
    public double GetActualPosition()
    {
      // Delegates to the property, so unlike the methods around it this one does convert errors,
      // through the property getter.
      return ActualPosition;
    }
    public double GetActualTorque()
    {
      return ActualTorque;
    }
    public double GetActualVelocity()
    {
      return ActualVelocity;
    }
    /// <remarks>It will always return 1</remarks>
    public short GetAxisType()
    {
      return 1; //DIRECT = 1 AXIS,INDIRECT = 2 AXIS,SPINDLE = 3 AXIS
    }
    public AxisCondition GetCondition()
    {
      // Casting to IDrive and then to IAxis only selects GetState; the call returns the same value
      // as calling GetState directly.
      IDrive drive = this;

      AxisCondition condition;
      DriveState driveState = (DriveState)((IAxis)drive).GetState();
      // The condition crosses two inputs: whether the state is PM, and whether "S-0-0139.0.0"
      // holds 0 or 3. Example: PM with 3 gives AXIS_CONDITION_PARKING_PARAMETERIZATION; BB with 0
      // gives AXIS_CONDITION_ACTIVE. Any other value, e.g. 1, throws
      // ZALROVO_MOTION_UNKNOWN_CONDITION, which is not converted here.
      int firmwareOption = IntegerParameter.ReadUshortValue("S-0-0139.0.0",
                                                                    _connectionContainer, _axisDetails);
      if (driveState == DriveState.PM)
      {
        if (firmwareOption == 0)
        {
          condition = AxisCondition.AXIS_CONDITION_ACTIVE_PARAMETERIZATION;
        }
        else if (firmwareOption == 3)
        {
          condition = AxisCondition.AXIS_CONDITION_PARKING_PARAMETERIZATION;
        }
        else
        {
          throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_MOTION_UNKNOWN_CONDITION, null);
        }
      }
      else
      {
        if (firmwareOption == 0)
        {
          condition = AxisCondition.AXIS_CONDITION_ACTIVE;
        }
        else if (firmwareOption == 3)
        {
          condition = AxisCondition.AXIS_CONDITION_PARKING;
        }
        else
        {
          throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_MOTION_UNKNOWN_CONDITION, null);
        }
      }
      return condition;
    }
    /// <summary>
    /// Gets the S-0-0390 parameter value
    /// </summary>
    public int GetDiagnosisNumber()
    {
      // Read as a signed int and used as the diagnosisNumber entry of GetValues.
      int value = IntegerParameter.ReadValue("S-0-0390.0.0", _connectionContainer, _axisDetails);
      return value;
    }
    public string GetDiagnosisText()
    {
      // Same parameter number as Message, read with the ".0.0" suffix and without exception
      // conversion.
      string retValue =
          StringParameter.ReadValue("S-0-0095.0.0", _connectionContainer, _axisDetails);
      return retValue;
    }
    /// <summary>
    /// Gets the jerk limit
    /// </summary>
    public double GetJerkLimitBip()
    {
      // Written by SetJerkLimitBip; PositionJerk uses a separate parameter, "S-0-0193.0.0".
      double retValue = DoubleParameter.ReadValue("S-0-0349.0.0", _connectionContainer, _axisDetails);
      return retValue;
    }
    /// <summary>
    /// Returns the current modulo range.
    /// </summary>
    /// <returns>The current modulo range.</returns>
    public double GetModulo()
    {
      // Written by SetModulo through the same parameter name.
      double retValue = DoubleParameter.ReadValue("S-0-0103.0.0", _connectionContainer, _axisDetails);
      return retValue;
    }
    public string GetName()
    {
      // Reads "S-0-0142.0.0", the parameter ApplicationType returns and SetName writes, so a new
      // name shows up in both.
      string retValue = StringParameter.ReadValue("S-0-0142.0.0", _connectionContainer, _axisDetails);
      return retValue;
    }
    public double GetPositionLimitNeg()
    {
      // The negative and positive limits live in separate parameters, "S-0-0050.0.0" and
      // "S-0-0049.0.0", each with its own setter below.
      double retValue = DoubleParameter.ReadValue("S-0-0050.0.0", _connectionContainer, _axisDetails);
      return retValue;
    }
    public double GetPositionLimitPos()
    {
      double retValue = DoubleParameter.ReadValue("S-0-0049.0.0", _connectionContainer, _axisDetails);
      return retValue;
    }
    public int GetStateExtended()
    {
      //Not supported by the MLD so return 0;
      return 0;
    }
    public double GetTorqueLimitBip()
    {
      // Read directly, but SetTorqueLimitBip writes this parameter through TaskForDouble rather
      // than DoubleProperty.
      double retValue = DoubleParameter.ReadValue("S-0-0092.0.0", _connectionContainer, _axisDetails);
      return retValue;
    }
    public double GetVelocityLimitNeg()
    {
      double retValue = DoubleParameter.ReadValue("S-0-0039.0.0", _connectionContainer, _axisDetails);
      return retValue;
    }

    public double GetVelocityLimitPos()
    {
      double retValue = DoubleParameter.ReadValue("S-0-0038.0.0", _connectionContainer, _axisDetails);
      return retValue;
    }
    public void LoadDefaultParameters()
    {
      // Writes to "P-0-4090.0.0" first and only then executes the "S-0-0262.0.0" command; both
      // calls take false, and with no catch a failed write throws before the command is sent.
      ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.ParameterHelper.WriteData(_connectionContainer, (ushort)17, "P-0-4090.0.0", false, _axisDetails);
      ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite.ParameterHelper.ExecuteCommand(_connectionContainer, "S-0-0262.0.0", false, _axisDetails);
    }
    public void SetAccelerationLimitBip(double accelerationLimit)
    {
      // The DoubleProperty write happens in SetNewValue; the limit setters below follow this
      // pattern, except SetTorqueLimitBip, which uses TaskForDouble with an extra true argument.
      DoubleProperty doubleProperty = new DoubleProperty("S-0-0138.0.0", _connectionContainer, _axisDetails);
      doubleProperty.SetNewValue(accelerationLimit);
    }
    public void SetCondition(AxisCondition condition)
    {
      // The task receives this axis and the requested condition; how a condition maps to
      // parameters is decided inside the task, not here.
      ZALROVO.QueueImplementation.Tasks.SpecificTask.TaskForSetCondition taskForSetCondition =
      new ZALROVO.QueueImplementation.Tasks.SpecificTask.TaskForSetCondition(_connectionContainer, _axisDetails, this, condition);
      taskForSetCondition.Execute();
    }
    public void SetJerkLimitBip(double jerkLimit)
    {
      DoubleProperty doubleProperty = new DoubleProperty("S-0-0349.0.0", _connectionContainer, _axisDetails);
      doubleProperty.SetNewValue(jerkLimit);
    }
    public void SetModulo(double modulo)
    {
      DoubleProperty doubleProperty = new DoubleProperty("S-0-0103.0.0", _connectionContainer, _axisDetails);
      doubleProperty.SetNewValue(modulo);
    }
    public void SetName(string name)
    {
      // TaskForString writes the name to "S-0-0142.0.0"; GetName and ApplicationType both read it
      // back.
      ZALROVO.QueueImplementation.Tasks.TaskForString taskForString = new ZALROVO.QueueImplementation.Tasks.TaskForString("S-0-0142.0.0", name, _connectionContainer, _axisDetails);
      taskForString.Execute();
    }
    public void SetPositionLimitNeg(double positionLimit)
    {
      DoubleProperty doubleProperty = new ZALROVO.QueueImplementation.Properties.DoubleProperty("S-0-0050.0.0", _connectionContainer, _axisDetails);
      doubleProperty.SetNewValue(positionLimit);
    }
    public void SetPositionLimitPos(double positionLimit)
    {
      DoubleProperty doubleProperty = new DoubleProperty("S-0-0049.0.0", _connectionContainer, _axisDetails);
      doubleProperty.SetNewValue(positionLimit);
    }
    public void SetTorqueLimitBip(double torqueLimit)
    {
      // Passes true as the third argument and acts only when Execute runs; there is no catch, so
      // errors reach the caller unconverted.
      ZALROVO.QueueImplementation.Tasks.TaskForDouble taskForDouble = new ZALROVO.QueueImplementation.Tasks.TaskForDouble("S-0-0092.0.0", torqueLimit, true, _connectionContainer, _axisDetails);
      taskForDouble.Execute();
    }
    public void SetVelocityLimitNeg(double velocityLimit)
    {
      DoubleProperty doubleProperty = new DoubleProperty("S-0-0039.0.0", _connectionContainer, _axisDetails);
      doubleProperty.SetNewValue(velocityLimit);
    }
    public void SetVelocityLimitPos(double velocityLimit)
    {
      DoubleProperty doubleProperty = new DoubleProperty("S-0-0038.0.0", _connectionContainer, _axisDetails);
      doubleProperty.SetNewValue(velocityLimit);
    }
    /// <summary>
    /// Frequency values belong to frequency converters; this drive has none.
    /// </summary>
    public double GetActualFrequency()
    {
      throw new NotSupportedException();
    }
    public double GetFrequencyLimitNeg()
    {
      throw new NotSupportedException();
    }
    public double GetFrequencyLimitPos()
    {
      throw new NotSupportedException();
    }
    public void SetFrequencyLimitNeg(double frequencyLimit)
    {
      throw new NotSupportedException();
    }
    public void SetFrequencyLimitPos(double frequencyLimit)
    {
      throw new NotSupportedException();
    }
    public double GetInterpolatedPosition()
    {
      throw new NotImplementedException();
    }
    public double GetInterpolatedTorque()
    {
      throw new NotImplementedException();
    }
    public double GetInterpolatedVelocity()
    {
      throw new NotImplementedException();
    }
    public double GetSlaveDriveFeedTravel()
    {
      throw new NotImplementedException();
    }
    public void SetSlaveDriveFeedTravel(double feedtravel)
    {
      throw new NotImplementedException();
    }
    /// <summary>
    /// Returns the AxisUnits
    /// </summary>
    public AxisUnits GetUnits()
    {
      // A new AxisDetails built from SlaveIndex with 0 as the second argument is used for all four
      // reads in this method instead of _axisDetails, and none of the reads is wrapped in a catch.
      ZALROVOConnection.AxisDetails axisDetails = new ZALROVOConnection.AxisDetails((short)this.SlaveIndex, 0);

      //Position
      string position = string.Empty;
      // Bits 2..0 choose the kind of unit: 001 gives "mm" when bit 4 is 0 or "in" when it is 1,
      // and 010 gives "Deg" only when bit 4 is 0. Any other combination, or 010 with bit 4 set,
      // leaves position as an empty string.
      string linearModeBits = BitArrayParameter.GetBits("S-0-0076", _connectionContainer, axisDetails);
      if (BitArrayParameter.IsBitStatusSame(linearModeBits, "0bXXXX.XXXX.XXXX.X001"))
      {
        //check which unit is selected
        if (BitArrayParameter.IsBitStatusSame(linearModeBits, "0bXXXX.XXXX.XXX0.XXXX"))
        {
          position = "mm";
        }
        else
        {
          position = "in";
        }
      }
      else if (BitArrayParameter.IsBitStatusSame(linearModeBits, "0bXXXX.XXXX.XXXX.X010"))
      {
        if (BitArrayParameter.IsBitStatusSame(linearModeBits, "0bXXXX.XXXX.XXX0.XXXX"))
        {
          position = "Deg";
        }
      }

      //Velocity
      string velocity = string.Empty;
      string velocityModeBits = BitArrayParameter.GetBits("S-0-0044", _connectionContainer, axisDetails);
      // Bit 5 chooses seconds over minutes. Example: bits 2..0 = 001, bit 4 = 0, bit 5 = 1 gives
      // "mm/s"; with bit 5 = 0 it gives "mm/min". For 010 with bit 4 = 0 the result is "rpm" or
      // "Rev/s"; every other case leaves velocity empty.
      bool isInSeconds = BitArrayParameter.IsBitStatusSame(velocityModeBits, "0bXXXX.XXXX.XX1X.XXXX");
      if (BitArrayParameter.IsBitStatusSame(velocityModeBits, "0bXXXX.XXXX.XXXX.X001"))
      {
        //check which unit is selected
        if (BitArrayParameter.IsBitStatusSame(velocityModeBits, "0bXXXX.XXXX.XXX0.XXXX"))
        {
          velocity = "mm";
        }
        else
        {
          velocity = "in";
        }

        if (!isInSeconds)
        {
          velocity = velocity + "/min";
        }
        else
        {
          velocity = velocity + "/s";
        }
      }
      else if (BitArrayParameter.IsBitStatusSame(velocityModeBits, "0bXXXX.XXXX.XXXX.X010"))
      {
        if (BitArrayParameter.IsBitStatusSame(velocityModeBits, "0bXXXX.XXXX.XXX0.XXXX"))
        {
          if (!isInSeconds)
          {
            velocity = "rpm";
          }
          else
          {
            velocity = "Rev/s";
          }
        }
      }

      //Acceleration
      string acceleration = string.Empty;
      string jerk = string.Empty;

      // Acceleration and jerk share the one bit field from "S-0-0160". Bits 2..0 = 001 give mm or
      // in by bit 4, and 010 give "rad" or "--". Bit 5 = 0 then appends "/s²" and "/s³", otherwise
      // "/--". Example: 010 with bits 4 and 5 both 0 gives "rad/s²" and "rad/s³".
      string modusOfOperationBits = BitArrayParameter.GetBits("S-0-0160", _connectionContainer, axisDetails);
      if (BitArrayParameter.IsBitStatusSame(modusOfOperationBits, "0bXXXX.XXXX.XXXX.X001"))
      {
        //check which unit is selected
        if (BitArrayParameter.IsBitStatusSame(modusOfOperationBits, "0bXXXX.XXXX.XXX0.XXXX"))
        {
          acceleration = "mm";
          jerk = "mm";
        }
        else
        {
          acceleration = "in";
          jerk = "in";
        }

        //time is always sec
        if (BitArrayParameter.IsBitStatusSame(modusOfOperationBits, "0bXXXX.XXXX.XX0X.XXXX"))
        {
          acceleration = acceleration + "/s²";
          jerk = jerk + "/s³";
        }
        else
        {
          acceleration = acceleration + "/--";
          jerk = jerk + "/--";
        }
      }
      else if (BitArrayParameter.IsBitStatusSame(modusOfOperationBits, "0bXXXX.XXXX.XXXX.X010"))
      {
        //check which unit is selected
        if (BitArrayParameter.IsBitStatusSame(modusOfOperationBits, "0bXXXX.XXXX.XXX0.XXXX"))
        {
          acceleration = "rad";
          jerk = "rad";
        }
        else
        {
          acceleration = "--";
          jerk = "--";
        }

        //time is always sec
        if (BitArrayParameter.IsBitStatusSame(modusOfOperationBits, "0bXXXX.XXXX.XX0X.XXXX"))
        {
          acceleration = acceleration + "/s²";
          jerk = jerk + "/s³";
        }
        else
        {
          acceleration = acceleration + "/--";
          jerk = jerk + "/--";
        }
      }
      else if (BitArrayParameter.IsBitStatusSame(modusOfOperationBits, "0bXXXX.XXXX.XXXX.X011"))
      {
        //time is always sec
        if (BitArrayParameter.IsBitStatusSame(modusOfOperationBits, "0bXXXX.XXXX.XX0X.XXXX"))
        {
          // For 011, units appear only when bit 5 is 0, as "s" and "s²"; with bit 5 set both
          // strings stay empty.
          acceleration = "s";
          jerk = "s²";
        }
      }

      //Torque
      string torque = string.Empty;
      // Torque uses bits 2..0 of "S-0-0086": 000 gives "%", 001 gives "N" or "lbf" by bit 4, and
      // 010 gives "Nm" or "inlbf" by bit 4; any other value leaves torque empty.
      string units = BitArrayParameter.GetBits("S-0-0086", _connectionContainer, axisDetails);
      if (BitArrayParameter.IsBitStatusSame(units, "0bXXXX.XXXX.XXXX.X000"))
      {
        torque = "%";
      }
      else if (BitArrayParameter.IsBitStatusSame(units, "0bXXXX.XXXX.XXXX.X001"))
      {
        //check which unit is selected
        if (BitArrayParameter.IsBitStatusSame(units, "0bXXXX.XXXX.XXX0.XXXX"))
        {
          torque = "N";
        }
        else
        {
          torque = "lbf";
        }
      }
      else if (BitArrayParameter.IsBitStatusSame(units, "0bXXXX.XXXX.XXXX.X010"))
      {
        //check which unit is selected
        if (BitArrayParameter.IsBitStatusSame(units, "0bXXXX.XXXX.XXX0.XXXX"))
        {
          torque = "Nm";
        }
        else
        {
          torque = "inlbf";
        }
      }

      AxisUnits axisUnits = new AxisUnits
      {
        acceleration = acceleration,
        jerk = jerk,
        position = position,
        torque = torque,
        velocity = velocity
      };
      return axisUnits;
    }
    /// <summary>
    /// Returns all velocity control relevant values in an 1D array 
    /// consisting of actual position, velocity, acceleration, torque,
    /// state, stateExtended, diagnosisNumber and condition.
    /// </summary>
    /// <returns>An 1D array with all velocity control relevant values.</returns>
    public AxisValues GetValues()
    {
      // The eight values come from separate reads made one after another, so they are not taken at
      // the same instant. GetCondition throws for an S-0-0139 value other than 0 or 3, and that
      // makes the whole call fail after the earlier reads have run. GetStateExtended always
      // contributes 0.
      double actualPosition = GetActualPosition();
      double actualVelocity = GetActualVelocity();
      double actualAcceleration = GetActualAcceleration();
      double actualTorque = GetActualTorque();
      int state = GetState();
      int stateExtended = GetStateExtended();
      int diagnosisNumber = GetDiagnosisNumber();
      int condition = (int)GetCondition();

      AxisValues returnValues = new AxisValues
      {
        actualAcceleration = actualAcceleration,
        actualPosition = actualPosition,
        actualTorque = actualTorque,
        actualVelocity = actualVelocity,
        condition = condition,
        diagnosisNumber = diagnosisNumber,
        state = state,
        stateExtended = stateExtended
      };

      return returnValues;

    }
    public void ClearError()
    {
      // Runs the "S-0-0099.0.0" command with 10000 as the last argument and no catch, so failures
      // reach the caller unconverted.
      ZALROVO.QueueImplementation.Tasks.TaskForCommand taskForCommand = new ZALROVO.QueueImplementation.Tasks.TaskForCommand("S-0-0099.0.0", _connectionContainer, _axisDetails, 10000);
      taskForCommand.Execute();
    }
    /// <summary>
    /// Rebooting of the drive this function can be call only when 
    /// state of the drive is ready to switch-on
    /// </summary>
    /// <param name="timeOut"></param>
    public void Reboot(int timeOut)
    {
      // Unlike the other tasks, TaskForReboot gets only the timeout and the connection, not this
      // axis's details.
      ZALROVO.QueueImplementation.Tasks.SpecificTask.TaskForReboot taskForReboot = new ZALROVO.QueueImplementation.Tasks.SpecificTask.TaskForReboot(timeOut, _connectionContainer);
      taskForReboot.Execute();
    }
    #endregion
    double IDriveControlPositioning.CmdPosition
    {
      get
      {
        try
        {
          // CmdPosition is an explicit member, so the Start overloads cast this to
          // IDriveControlPositioning to set it; PositioningCmdValue reads the same "S-0-0282.0.0"
          // and has no setter.
          double value =
            DoubleParameter.ReadValue("S-0-0282.0.0", _connectionContainer, _axisDetails);
          return value;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
      set
      {
        try
        {
          DoubleProperty doubleProperty = new DoubleProperty("S-0-0282.0.0", _connectionContainer, _axisDetails);
          doubleProperty.SetNewValue(value);
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionWrite);
        }
      }
    }
    /// <summary>
    /// CmdVelocity, CmdAcc, CmdDecc and PositionJerk read and write "S-0-0259", "S-0-0260",
    /// "S-0-0359" and "S-0-0193", which SetParametersForPoistionControl fills from non-null
    /// arguments before a move starts.
    /// </summary>
    public double CmdVelocity
    {
      get
      {
        try
        {
          double value =
            DoubleParameter.ReadValue("S-0-0259.0.0", _connectionContainer, _axisDetails);
          return value;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
      set
      {
        try
        {
          DoubleProperty doubleProperty = new DoubleProperty("S-0-0259.0.0", _connectionContainer, _axisDetails);
          doubleProperty.SetNewValue(value);
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
    }
    public double PositioningCmdValue
    {
      get
      {
        try
        {
          double value =
              DoubleParameter.ReadValue("S-0-0282.0.0", _connectionContainer, _axisDetails);
          return value;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
    }
    public double CmdAcc
    {
      get
      {
        try
        {
          double value = DoubleParameter.ReadValue("S-0-0260.0.0", _connectionContainer, _axisDetails);
          return value;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
      set
      {
        try
        {
          DoubleProperty doubleProperty = new DoubleProperty("S-0-0260.0.0", _connectionContainer, _axisDetails);
          doubleProperty.SetNewValue(value);
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
    }
    public double CmdDecc
    {
      get
      {
        try
        {
          double value =
              DoubleParameter.ReadValue("S-0-0359.0.0", _connectionContainer, _axisDetails);
          return value;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
      set
      {
        try
        {
          DoubleProperty doubleProperty = new DoubleProperty("S-0-0359.0.0", _connectionContainer, _axisDetails);
          doubleProperty.SetNewValue(value);
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
    }
    public double PositionJerk
    {
      get
      {
        try
        {
          double value = DoubleParameter.ReadValue("S-0-0193.0.0", _connectionContainer, _axisDetails);
          return value;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
      set
      {
        try
        {
          DoubleProperty doubleProperty = new DoubleProperty("S-0-0193.0.0", _connectionContainer, _axisDetails);
          doubleProperty.SetNewValue(value);
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
    }
    IDCPControlWord IDriveControlPositioning.DcpControlWord
    {
      get
      {
        try
        {
          // Each read builds a new control word from the current "S-0-0346" bits; the setter is
          // the path that writes a word back.
          IDCPControlWord dcpControlWord = ReadDcpControlWord();
          return dcpControlWord;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
      set
      {
        try
        {
          // A null control word throws before anything is written. The thrown ZALROVOException is then
          // passed through CheckAndConvertException like any other error.
          if (value == null)
          {
            throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_NULLREFERENCE_EXP, null);
          }
          else
          {
            IDCPControlWord dcpControlWord = value;
            // The four fields go to SetDcpMode, which writes them to "S-0-0346" in one pattern
            // that also sets bits 2..1 to 00.
            SetDcpMode(dcpControlWord.Mode,
                dcpControlWord.ImmediateChange,
                dcpControlWord.StartPosition,
                dcpControlWord.TransitionMode);
          }
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
    }
    DCPStateMode IDriveControlPositioning.DcpStateMode
    {
      get
      {
        try
        {
          DCPStateMode dcpStateMode;
          // Only bits 1 and 2 are fetched, and the four patterns cover every 0/1 combination of
          // them, so the final throw is reached only if the string comes back in another form.
          // Example: bit 2 = 1 and bit 1 = 0 give "X10X", JogNegative.
          string bitDcpStateMode = BitArrayParameter.GetBits("S-0-0346", _connectionContainer, _axisDetails,
                                                                   new int[2] { 1, 2 });

          if (bitDcpStateMode == "0bXXXX.XXXX.XXXX.X00X")
          {
            dcpStateMode = DCPStateMode.EnablePositioning;
          }
          else if (bitDcpStateMode == "0bXXXX.XXXX.XXXX.X01X")
          {
            dcpStateMode = DCPStateMode.JogPositive;
          }
          else if (bitDcpStateMode == "0bXXXX.XXXX.XXXX.X10X")
          {
            dcpStateMode = DCPStateMode.JogNegative;
          }
          else if (bitDcpStateMode == "0bXXXX.XXXX.XXXX.X11X")
          {
            dcpStateMode = DCPStateMode.Stop;
          }
          else
          {
            throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_MOTION_UNKNOWN_DCP_STATE01, null);
          }
          return dcpStateMode;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
      set
      {
        try
        {
          // These are the same patterns JogPos, JogNeg, Stop and EnablePositioning write, so
          // setting JogPositive here writes what JogPos writes.
          string bitDcpStateMode;
          switch (value)
          {
            case DCPStateMode.EnablePositioning:
              bitDcpStateMode = "0bXXXX.XXXX.XXXX.X00X";
              break;
            case DCPStateMode.JogPositive:
              bitDcpStateMode = "0bXXXX.XXXX.XXXX.X01X";
              break;
            case DCPStateMode.JogNegative:
              bitDcpStateMode = "0bXXXX.XXXX.XXXX.X10X";
              break;
            case DCPStateMode.Stop:
              bitDcpStateMode = "0bXXXX.XXXX.XXXX.X11X";
              break;
            default:
              // Unlike the other setters, this throws an ZALROVOException with no code for an
              // undefined enum value.
              throw new ZALROVOException();
          }
          BitsProperty bitsProperty = new BitsProperty("S-0-0346", _connectionContainer, _axisDetails);
          bitsProperty.SetNewValue(bitDcpStateMode);
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
    }

    //functions for inner use
    void IDriveControlPositioning.Start()
    {
      try
      {
        // The state must be AF or FC before anything is written. SetDcpMode with all nulls then
        // sets bits 2..1 to 00, and only after that is the 'T' pattern written to bit 0 of
        // "S-0-0346".
        CheckStateBeforePositioningCommnad();
        SetDcpMode(null, null, null, null);

        BitsProperty bits = new BitsProperty("S-0-0346", _connectionContainer, _axisDetails);
        bits.SetNewValue("0bXXXX.XXXX.XXXX.XXXT");
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    void IDriveControlPositioning.Start(double cmdPosition)
    {
      try
      {
        // The state is checked before CmdPosition is written, so a drive in another state gets no
        // new target position.
        CheckStateBeforePositioningCommnad();
        ((IDriveControlPositioning)this).CmdPosition = cmdPosition;
        SetDcpMode(null, null, null, null);

        BitsProperty bits = new BitsProperty("S-0-0346", _connectionContainer, _axisDetails);
        bits.SetNewValue("0bXXXX.XXXX.XXXX.XXXT");
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    void IDriveControlPositioning.Start(double? cmdPosition, double? velocity, double? acceleration, double? decceleration, double? jerk)
    {
      try
      {
        // SetParametersForPoistionControl checks the state and writes the position and any limits
        // given, but this overload does not call SetDcpMode, so bits 2..1 of "S-0-0346" are not
        // set before the 'T' pattern.
        SetParametersForPoistionControl(cmdPosition, velocity, acceleration, decceleration, jerk);
        BitsProperty bits = new BitsProperty("S-0-0346", _connectionContainer, _axisDetails);
        bits.SetNewValue("0bXXXX.XXXX.XXXX.XXXT");
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    void IDriveControlPositioning.Start(double? cmdPosition, PositioningMode? dcpMode)
    {
      try
      {
        // CheckStateAndSetPosition skips the position write when cmdPosition is null, leaving the
        // target already in "S-0-0282.0.0".
        CheckStateAndSetPosition(cmdPosition);
        SetDcpMode(dcpMode, null, null, null);

        BitsProperty bits = new BitsProperty("S-0-0346", _connectionContainer, _axisDetails);
        bits.SetNewValue("0bXXXX.XXXX.XXXX.XXXT");
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    void IDriveControlPositioning.Start(double? cmdPosition, PositioningMode? dcpMode, bool? immediateChange)
    {
      try
      {
        CheckStateAndSetPosition(cmdPosition);
        // Adds only immediateChange over the previous overload; startPosition and transitionMode
        // stay null, so SetDcpMode does not name bits 4, 6 and 7.
        SetDcpMode(dcpMode, immediateChange, null, null);

        BitsProperty bits = new BitsProperty("S-0-0346", _connectionContainer, _axisDetails);
        bits.SetNewValue("0bXXXX.XXXX.XXXX.XXXT");
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    void IDriveControlPositioning.Start(double? cmdPosition, PositioningMode? dcpMode, bool? immediateChange, StartPosition? startPosition)
    {
      try
      {
        CheckStateAndSetPosition(cmdPosition);
        SetDcpMode(dcpMode, immediateChange, startPosition, null);

        BitsProperty bits = new BitsProperty("S-0-0346", _connectionContainer, _axisDetails);
        bits.SetNewValue("0bXXXX.XXXX.XXXX.XXXT");
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    void IDriveControlPositioning.Start(double? cmdPosition, PositioningMode? dcpMode, bool? immediateChange, StartPosition? startPosition, TransitionMode? transitionMode)
    {
      try
      {
        CheckStateAndSetPosition(cmdPosition);
        // With all four options set, SetDcpMode can fix bits 7 to 1 of the mode word before the
        // 'T' pattern goes out.
        SetDcpMode(dcpMode, immediateChange, startPosition, transitionMode);

        BitsProperty bits = new BitsProperty("S-0-0346", _connectionContainer, _axisDetails);
        bits.SetNewValue("0bXXXX.XXXX.XXXX.XXXT");
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    void IDriveControlPositioning.Start(double? cmdPosition, double? velocity, double? acceleration, double? decceleration, double? jerk, PositioningMode? dcpMode, bool? immediateChange, StartPosition? startPosition, TransitionMode? transitionMode)
    {
      try
      {
        // After the values and mode bits are written, Start() checks the state a second time and
        // calls SetDcpMode with all nulls, whose pattern fixes only bits 2 and 1 and leaves bits 3
        // to 7 marked X.
        SetParametersForPoistionControl(cmdPosition, velocity, acceleration, decceleration, jerk);
        SetDcpMode(dcpMode, immediateChange, startPosition, transitionMode);
        ((IDriveControlPositioning)this).Start();
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    private void SetParametersForPoistionControl(double? cmdPosition, double? velocity, double? acceleration, double? decceleration, double? jerk)
    {
      CheckStateAndSetPosition(cmdPosition);

      // Each null argument is skipped, so only the given values are written; every write goes
      // through a property whose own catch converts errors, and both callers wrap this helper in a
      // catch as well.
      if (velocity != null)
      {
        ((IDriveControlPositioning)this).CmdVelocity = (double)velocity;
      }
      if (acceleration != null)
      {
        ((IDriveControlPositioning)this).CmdAcc = (double)acceleration;
      }
      if (decceleration != null)
      {
        ((IDriveControlPositioning)this).CmdDecc = (double)decceleration;
      }
      if (jerk != null)
      {
        ((IDriveControlPositioning)this).PositionJerk = (double)jerk;
      }
    }
    private void CheckStateAndSetPosition(double? cmdPosition)
    {
      CheckStateBeforePositioningCommnad();
      if (cmdPosition != null)
      {
        ((IDriveControlPositioning)this).CmdPosition = (double)cmdPosition;
      }
    }
    /// <summary>
    /// AF and FC are the only states accepted; TaskForStateCondition receives this axis, that list
    /// and true.
    /// </summary>
    private void CheckStateBeforePositioningCommnad()
    {
      List<DriveState> possibleStates = new List<DriveState>
        { DriveState.AF, DriveState.FC};
      var taskForState = new ZALROVO.QueueImplementation.Tasks.SpecificTask.TaskForStateCondition(this, possibleStates, true);
      taskForState.Execute();
    }
    private void SetDcpMode(PositioningMode? dcpMode, bool? immediateChange, StartPosition? startPosition, TransitionMode? transitionMode)
    {
      string temp = "Sets the dcp modes as shown:";
      string dcpModeStr;
      // In the pattern, index 2 holds bit 15 and a dot follows every four bits, so indices 12 to
      // 15 hold bits 7 to 4 and indices 17 to 20 hold bits 3 to 0. A null mode fixes only bits
      // 2..1 as 00, Relative adds bit 3 = 1 and Absolute adds bit 3 = 0.
      if (dcpMode == null)
      {
        dcpModeStr = "0bXXXX.XXXX.XXXX.X00X";
      }
      else if (dcpMode == PositioningMode.Relative)
      {
        dcpModeStr = "0bXXXX.XXXX.XXXX.100X";
        temp = temp + "dcpMode = DcpMode.Relative ";
      }
      else
      {
        dcpModeStr = "0bXXXX.XXXX.XXXX.000X";
        temp = temp + "dcpMode = DcpMode.Absulute ";
      }
      if (immediateChange != null)
      {
        // Index 14 is bit 5; Remove then Insert replaces that one character with 1 or 0.
        dcpModeStr = dcpModeStr.Remove(14, 1);
        if ((bool)immediateChange)
        {
          dcpModeStr = dcpModeStr.Insert(14, "1");
        }
        else
        {
          dcpModeStr = dcpModeStr.Insert(14, "0");
        }
        temp = temp + string.Format(CultureInfo.InvariantCulture, "immediateChange = {0} ", (immediateChange == null) ? "" : ((bool)immediateChange).ToString(CultureInfo.InvariantCulture));
      }
      if (startPosition != null)
      {
        // Index 15 is bit 4: 0 for LastTargetPosition, 1 for CurrentActualPosition.
        dcpModeStr = dcpModeStr.Remove(15, 1);
        if (startPosition == Interfaces.Axis.Modes.DrivePositionControl.StartPosition.LastTargetPosition)
        {
          dcpModeStr = dcpModeStr.Insert(15, "0");
        }
        else if (startPosition == Interfaces.Axis.Modes.DrivePositionControl.StartPosition.CurrentActualPosition)
        {
          dcpModeStr = dcpModeStr.Insert(15, "1");
        }
        temp = temp + string.Format(CultureInfo.InvariantCulture, "startPosition = {0} ", (startPosition == null) ? "" : Convert.ToString((StartPosition)startPosition, CultureInfo.InvariantCulture));
      }
      if (transitionMode != null)
      {
        // Transition mode is applied after immediateChange and shares bit 5 with it:
        // DirectAcceptance sets bit 5 to 1, and every other mode overwrites bits 7..5. Example:
        // Relative, immediateChange true and CurrentActualPosition give "0bXXXX.XXXX.XX11.100X";
        // VelocityBlock2 then makes it "0bXXXX.XXXX.1001.100X", so bit 5 ends up 0 despite
        // immediateChange.
        if (transitionMode == Interfaces.Axis.Modes.DrivePositionControl.TransitionMode.DirectAcceptance)
        {
          dcpModeStr = dcpModeStr.Remove(14, 1);
          dcpModeStr = dcpModeStr.Insert(14, "1");
        }
        else
        {
          dcpModeStr = dcpModeStr.Remove(12, 3);
          if (transitionMode == Interfaces.Axis.Modes.DrivePositionControl.TransitionMode.VelocityZero)
          {
            dcpModeStr = dcpModeStr.Insert(12, "000");
          }
          else if (transitionMode == Interfaces.Axis.Modes.DrivePositionControl.TransitionMode.VelocityBlock1)
          {
            dcpModeStr = dcpModeStr.Insert(12, "010");
          }
          else if (transitionMode == Interfaces.Axis.Modes.DrivePositionControl.TransitionMode.VelocityBlock2)
          {
            dcpModeStr = dcpModeStr.Insert(12, "100");
          }
        }
        temp = temp + string.Format(CultureInfo.InvariantCulture, "dcpModeStr = {0} ", dcpModeStr.ToString(CultureInfo.InvariantCulture));
      }
      // One write carries all the chosen bits together, so mode, start position and transition
      // change in a single access.
      BitsProperty bits = new BitsProperty("S-0-0346", _connectionContainer, _axisDetails);
      bits.SetNewValue(dcpModeStr);
    }
    private IDCPControlWord ReadDcpControlWord()
    {

      IDCPControlWord ctrlWord = new DcpControlWord(_connectionContainer, _axisDetails);
      // The read mirrors SetDcpMode: bit 3 gives Relative or Absolute, bit 5 gives ImmediateChange
      // and bit 4 gives StartPosition. Bit 5 is tested first again for the transition, so any word
      // with bit 5 set reads as DirectAcceptance; otherwise bits 7..6 = 00, 01 or 10 give
      // VelocityZero, VelocityBlock1 or VelocityBlock2, and 11 leaves TransitionMode unassigned
      // here.
      string dcpMode = BitArrayParameter.GetBits("S-0-0346", _connectionContainer, _axisDetails);
      if (BitArrayParameter.IsBitStatusSame(dcpMode, "0bXXXX.XXXX.XXXX.1XXX"))
      {
        ctrlWord.Mode = PositioningMode.Relative;
      }
      else
      {
        ctrlWord.Mode = PositioningMode.Absolute;
      }
      if (BitArrayParameter.IsBitStatusSame(dcpMode, "0bXXXX.XXXX.XX1X.XXXX"))
      {
        ctrlWord.ImmediateChange = true;
      }
      else
      {
        ctrlWord.ImmediateChange = false;
      }
      if (BitArrayParameter.IsBitStatusSame(dcpMode, "0bXXXX.XXXX.XXX1.XXXX"))
      {
        ctrlWord.StartPosition = Interfaces.Axis.Modes.DrivePositionControl.StartPosition.CurrentActualPosition;
      }
      else
      {
        ctrlWord.StartPosition = Interfaces.Axis.Modes.DrivePositionControl.StartPosition.LastTargetPosition;
      }
      if (BitArrayParameter.IsBitStatusSame(dcpMode, "0bXXXX.XXXX.XX1X.XXXX"))
      {
        ctrlWord.TransitionMode = Interfaces.Axis.Modes.DrivePositionControl.TransitionMode.DirectAcceptance;
      }
      else if (BitArrayParameter.IsBitStatusSame(dcpMode, "0bXXXX.XXXX.00XX.XXXX"))
      {
        ctrlWord.TransitionMode = Interfaces.Axis.Modes.DrivePositionControl.TransitionMode.VelocityZero;
      }
      else if (BitArrayParameter.IsBitStatusSame(dcpMode, "0bXXXX.XXXX.01XX.XXXX"))
      {
        ctrlWord.TransitionMode = Interfaces.Axis.Modes.DrivePositionControl.TransitionMode.VelocityBlock1;
      }
      else if (BitArrayParameter.IsBitStatusSame(dcpMode, "0bXXXX.XXXX.10XX.XXXX"))
      {
        ctrlWord.TransitionMode = Interfaces.Axis.Modes.DrivePositionControl.TransitionMode.VelocityBlock2;
      }
      return ctrlWord;
    }
    void IDriveControlPositioning.End()
    {
      try
      {
        // Blocks until bit 0 of "S-0-0437.0.0" is set; no timeout is passed here, so how long it
        // can wait is up to WaitUntilBitSetProperty.
        WaitUntilBitSetProperty waitUntilBitSetProperty = new WaitUntilBitSetProperty("S-0-0437.0.0", _connectionContainer, _axisDetails);
        waitUntilBitSetProperty.WaitUntilBitSetTo("0bXXXX.XXXX.XXXX.XXX1");
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    void IDriveControlPositioning.Execute()
    {
      // Each Execute overload pairs the matching Start with End, so it returns only once bit 0 of
      // "S-0-0437" is set; an exception from Start is already converted and goes through
      // conversion a second time here.
      try
      {
        ((IDriveControlPositioning)this).Start();
        ((IDriveControlPositioning)this).End();
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    void IDriveControlPositioning.Execute(double cmdPosition)
    {
      // Start(double) always writes the position, unlike the nullable overloads that skip a null
      // one.
      try
      {
        ((IDriveControlPositioning)this).Start(cmdPosition);
        ((IDriveControlPositioning)this).End();
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    void IDriveControlPositioning.Execute(double? cmdPosition, PositioningMode? dcpMode)
    {
      try
      {
        ((IDriveControlPositioning)this).Start(cmdPosition, dcpMode);
        ((IDriveControlPositioning)this).End();
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    void IDriveControlPositioning.Execute(double? cmdPosition, PositioningMode? dcpMode, bool? immediateChange)
    {
      try
      {
        ((IDriveControlPositioning)this).Start(cmdPosition, dcpMode, immediateChange);
        ((IDriveControlPositioning)this).End();
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    void IDriveControlPositioning.Execute(double? cmdPosition, PositioningMode? dcpMode, bool? immediateChange, StartPosition? startPosition)
    {
      try
      {
        ((IDriveControlPositioning)this).Start(cmdPosition, dcpMode, immediateChange, startPosition);
        ((IDriveControlPositioning)this).End();
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    void IDriveControlPositioning.Execute(double? cmdPosition, PositioningMode? dcpMode, bool? immediateChange, StartPosition? startPosition, TransitionMode? transitionMode)
    {
      try
      {
        ((IDriveControlPositioning)this).Start(cmdPosition, dcpMode, immediateChange, startPosition, transitionMode);
        ((IDriveControlPositioning)this).End();
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    void IDriveControlPositioning.Execute(double? cmdPosition, double? velocity, double? acceleration, double? decceleration, double? jerk, PositioningMode? dcpMode, bool? immediateChange, StartPosition? startPosition, TransitionMode? transitionMode)
    {
      try
      {
        ((IDriveControlPositioning)this).Start(cmdPosition, velocity, acceleration, decceleration, jerk, dcpMode, immediateChange, startPosition, transitionMode);
        ((IDriveControlPositioning)this).End();
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    void IDriveControlPositioning.Execute(double? cmdPosition, double? velocity, double? acceleration, double? decceleration, double? jerk)
    {
      try
      {
        ((IDriveControlPositioning)this).Start(cmdPosition, velocity, acceleration, decceleration, jerk);
        ((IDriveControlPositioning)this).End();
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    void IDriveControlPositioning.JogPos()
    {
      try
      {
        // Writes bits 2..1 as 01, the pattern the DcpStateMode getter reads as JogPositive; JogNeg
        // writes 10.
        BitsProperty bits = new BitsProperty("S-0-0346", _connectionContainer, _axisDetails);
        bits.SetNewValue("0bXXXX.XXXX.XXXX.X01X");
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    void IDriveControlPositioning.JogNeg()
    {
      try
      {
        BitsProperty bits = new BitsProperty("S-0-0346", _connectionContainer, _axisDetails);
        bits.SetNewValue("0bXXXX.XXXX.XXXX.X10X");
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    void IDriveControlPositioning.Stop()
    {
      try
      {
        // Bits 2..1 = 11 is the pattern read back as DCPStateMode.Stop; Wait(100) is then called
        // on this through IEALConnection.
        BitsProperty bits = new BitsProperty("S-0-0346", _connectionContainer, _axisDetails);
        bits.SetNewValue("0bXXXX.XXXX.XXXX.X11X");
        ((ZALROVO.Interfaces.IEALConnection)(this)).Wait(100);
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    internal void StopSync()
    {
      // Writes the same Stop pattern through TaskForBits instead of BitsProperty, with no wait
      // afterwards and no exception conversion.
      ZALROVO.QueueImplementation.Tasks.TaskForBits taskForBit = new ZALROVO.QueueImplementation.Tasks.TaskForBits("S-0-0346",
          "0bXXXX.XXXX.XXXX.X11X",
          _connectionContainer,
          _axisDetails);
      taskForBit.Execute();
    }
    void IDriveControlPositioning.EnablePositioning()
    {
      try
      {
        // The 00 pattern is the same one SetDcpMode writes for a null mode and that the getter
        // reads as EnablePositioning.
        BitsProperty bits = new BitsProperty("S-0-0346", _connectionContainer, _axisDetails);
        bits.SetNewValue("0bXXXX.XXXX.XXXX.X00X");
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
      }
    }
    double ITorqueControl.Value
    {
      get
      {
        try
        {
          // The raw ushort is reinterpreted as a signed short before dividing by 10, so raw values
          // above 32767 become negative. Example: raw 65036 gives short -500 and returns -50.0;
          // raw 125 returns 12.5.
          int unlimTorque =
          (short)IntegerParameter.ReadUshortValue("S-0-0080.0.0", _connectionContainer, _axisDetails);
          double unlimitedTorque = unlimTorque / 10d;
          return unlimitedTorque;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
      set
      {
        try
        {
          // Scales by 10 and the cast truncates toward zero, so 12.34 becomes 123 and reads back
          // as 12.3.
          short unlimTorque = (short)(value * 10);
          ZALROVO.QueueImplementation.Tasks.TaskForInt taskForInt =
          new ZALROVO.QueueImplementation.Tasks.TaskForInt("S-0-0080.0.0", unlimTorque, _connectionContainer, _axisDetails);
          taskForInt.Execute();
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionWriteInternal);
        }
      }
    }
    double ITorqueControl.RampTime
    {
      get
      {
        try
        {
          // Read unsigned and divided by 10, e.g. raw 250 gives 25.0; the setter multiplies by 10
          // and truncates, so 2.57 is stored as 25.
          int rampTime = IntegerParameter.ReadUshortValue("S-0-0823.0.0", _connectionContainer, _axisDetails);
          double ramptimeValue = rampTime / 10d;
          return ramptimeValue;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
      set
      {
        try
        {
          ushort rampTime = (ushort)(value * 10);
          ZALROVO.QueueImplementation.Tasks.TaskForInt taskForInt =
          new ZALROVO.QueueImplementation.Tasks.TaskForInt("S-0-0823.0.0", rampTime, _connectionContainer, _axisDetails);
          taskForInt.Execute();
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionWriteInternal);
        }
      }
    }
    double ITorqueControl.Ramp
    {
      get
      {
        try
        {
          // Same tenths scaling as RampTime: 1.5 is written as 15 and a raw 15 reads back as 1.5.
          int ramp =
            IntegerParameter.ReadUshortValue("S-0-0822.0.0", _connectionContainer, _axisDetails);
          double rampValue = ramp / 10d;
          return rampValue;
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionReadInternal);
        }
      }
      set
      {
        try
        {
          short ramp = (short)(value * 10);
          ZALROVO.QueueImplementation.Tasks.TaskForInt taskForInt =
          new ZALROVO.QueueImplementation.Tasks.TaskForInt("S-0-0822.0.0", ramp, _connectionContainer, _axisDetails);
          taskForInt.Execute();
        }
        catch (Exception ex)
        {
          throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionWriteInternal);
        }
      }
    }
    INormalMode IVelocityControl.NormalMode
    {
      get
      {
        // Returns the object CreateFeatureIndtance built during construction; it is reachable only
        // through an IVelocityControl reference.
        return _normalMode;
      }
    }
    /// <summary>
    /// Using this function, parameter P-0-1200 can be configured to select the normal and 
    /// smooth operation mode and also the velocity controller is configured to use PI
    /// </summary>
    public void SelectNormalMode()
    {
      try
      {
        // Bit 0 of "P-0-1214.0.0" is cleared first, then bits 4..0 of "P-0-1200.0.0" are written
        // as 0 while the bits marked X are not named.
        BooleanProperty booleanProperty = new BooleanProperty("P-0-1214.0.0", 0u, _connectionContainer, _axisDetails);
        booleanProperty.SetNewValue(false);
        BitsProperty bitsProperty = new BitsProperty("P-0-1200.0.0", _connectionContainer, _axisDetails);
        bitsProperty.SetNewValue("0bXXXX.XXXX.XXX0.0000");
      }
      catch (Exception ex)
      {
        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.MotionWriteInternal);
      }
    }
    /// <summary>
    /// This function is used to create the instances of the various
    /// velocity control mode (normal, smooth, continuous , pulse change ,etc)
    /// </summary>
    private void CreateFeatureIndtance()
    {
      // Runs from InitializeVelocityControl, so each call to that method replaces _normalMode with
      // a new instance built from the current container and details.
      _normalMode = new ZALROVO.Axis.Modes.VelocityControl.NormalMode(_connectionContainer, _axisDetails);
    }

    private INormalMode _normalMode = null;


  }
}
