using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Enums;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.PowerSupply;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.QueueImplementation.Tasks;
using ZALROVO.Logging;


namespace ZALROVO.ZALROVOConnection.PowerSupply
{
/// <summary>
/// Drives the supply's control word (S-0-1720.0.1) toward a target mode from a background thread
/// and reads its state from the status word (S-0-1720.0.2).
/// </summary>
internal class PowerSupply : IPowerSupply
{
private readonly IAxisDetails _axisDetails;

private readonly IConnectionContainer _connectionContainer;

/// <summary>
/// Only written by Wait; IsError reads the status bit directly instead.
/// </summary>
private bool _isError = false;

private bool _bMains = false;

private bool _bHardware = false;

private bool _bBreakResistor = false;

/// <summary>
/// Makes the transit handlers act on every other loop pass only, so a written control word gets one
/// more 200 ms cycle before the next step.
/// </summary>
private bool _bPreviousTransition = false;

private bool _bDischargeDone = false;

/// <summary>
/// Mirrors status character 8, refreshed on every GetActualMode call.
/// </summary>
private bool _bDcDischarge = false;

private bool _bTransitionDone = false;

private ZALROVO.Enums.TargetMode lastTargetMode;

private ZALROVO.Enums.TargetMode currentTargetMode;

private int currentTimeOut;

private ZALROVO.Enums.ErrorMode currentErrorMode;

private bool initFlag = false;

/// <summary>
/// Written by both the caller and the loop thread; the loop overwrites it from currentTargetMode on
/// each pass.
/// </summary>
private ZALROVO.Enums.TargetMode targetMode;

private Thread _tTransition;

/// <summary>
/// Cleared by Wait and by the loop itself; while false, the next SetTargetMode starts a new thread.
/// </summary>
private bool _bIsAlive;

/// <summary>
/// The error that ended the loop thread, thrown by Wait.
/// </summary>
private Exception _transitionError;

/// <summary>
/// Set while RecheckActualMode polls.
/// </summary>
private bool _bRechecking;

internal PowerSupply(IConnectionContainer connectionContainer, IAxisDetails axisDetails)
{
_connectionContainer = connectionContainer;
_axisDetails = axisDetails;
}

public void ClearError()
{
// Runs the clear-error command with a 10000 ms limit.
TaskForCommand clearTask = new TaskForCommand("S-0-0099.0.0", _connectionContainer, _axisDetails, 10000);
clearTask.Execute();
}

public bool IsTransitionDone
{
get { return _bTransitionDone; }
}

public bool IsDischargeDone
{
get { return _bDischargeDone; }
}

public bool IsError
{
get
{
// Bit 13 of the status word is the error flag, the same one Wait polls.
return BitArrayParameter.GetBitStatus(this._connectionContainer, this._axisDetails, "S-0-1720.0.2", 13);
}
}


public PowerSupplyOpMode GetOperationMode()
{
// Bits 8 and 9 of the status word select the mode; X marks bits not read.
switch (
BitArrayParameter.GetBits(
this._connectionContainer,
this._axisDetails,
"S-0-1720.0.2",
new[] { 8, 9 }))
{
case "0bXXXX.XX00.XXXX.XXXX":
return PowerSupplyOpMode.PRIMARY_OPERATION_MODE;
case "0bXXXX.XX01.XXXX.XXXX":
return PowerSupplyOpMode.SECONDARY_OPERATION_MODE_1;
case "0bXXXX.XX10.XXXX.XXXX":
return PowerSupplyOpMode.SECONDARY_OPERATION_MODE_2;
case "0bXXXX.XX11.XXXX.XXXX":
return PowerSupplyOpMode.SECONDARY_OPERATION_MODE_3;
default:
// Thrown for any pattern outside the four cases.
throw new ZALROVOException("Invalid Operation Mode");
}
}


public void SetOperationMode(PowerSupplyOpMode mode)
{
PowerSupplyOpMode currentType = mode;
try
{
// Defaults to the primary mode pattern if the enum value has no case.
string bitString = "0bXXXX.XX00.XXXX.XXXX";
switch (currentType)
{
case PowerSupplyOpMode.PRIMARY_OPERATION_MODE:
bitString = "0bXXXX.XX00.XXXX.XXXX";
break;
case PowerSupplyOpMode.SECONDARY_OPERATION_MODE_1:
bitString = "0bXXXX.XX01.XXXX.XXXX";
break;
case PowerSupplyOpMode.SECONDARY_OPERATION_MODE_2:
bitString = "0bXXXX.XX10.XXXX.XXXX";
break;
case PowerSupplyOpMode.SECONDARY_OPERATION_MODE_3:
bitString = "0bXXXX.XX11.XXXX.XXXX";
break;
}
BitArrayParameter.SetBit(this._connectionContainer, this._axisDetails, "S-0-1720.0.1", bitString);
}
catch (Exception)
{
// Any failure, including a lost connection, is reported as this single error.
throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_POWERSUPPLY_ERROR01, null, "Unable to set operation mode in power supply.");
}
}


/// <summary>
/// Sets the power supply into required mode
/// </summary>
public void SetTargetMode(TargetMode mode, ErrorMode errorMode, int timeout)
{
currentTargetMode = mode;
currentErrorMode = errorMode;
currentTimeOut = timeout;

if (_bIsAlive)
{
// While the loop runs, only a target differing from the last one applied resets the done flags;
// the loop picks up the new target on its next pass.
if(_tTransition!=null && currentTargetMode != lastTargetMode && initFlag)
{
targetMode = currentTargetMode;
_bDischargeDone = false;
_bTransitionDone = false;
}
}
else
{
// The lambda reads the fields when the thread starts, not the values at this call.
ThreadStart ts = () => this.SetTargetModeInSync(currentTargetMode, currentErrorMode);
_transitionError = null;
// Marked alive before the thread starts, so a second call meanwhile only changes the target.
_bIsAlive = true;
_tTransition = new Thread(ts);
_tTransition.Start();
}
}

private void SetTargetModeInSync(TargetMode mode, ErrorMode errorMode)
{
// These four flags persist across loop passes; a handler that sets none of them keeps the previous
// pass's values.
bool bDcDischargeEnable = false; // PS130022000 Bit 08: 1 = FC1; 0 = Deactivate FC1
bool bMainsContactorEnable = false; // PS130022000 Bit 09: 1 = FC2; 0 = Deactivate FC2
bool bDcEnable = false; // PS130022000 Bit 12: 1 = FC3; 0 = Deactivate FC3
bool bPowerEnable = false; // PS130022000 Bit 13: 1 = FC4 + (FC3); 0 = Deactivate FC4
// Empty at start, so the first computed control word is always written.
string controlWord = "";

initFlag = true;
targetMode = mode;
ErrorMode activeErrorMode = errorMode;
_bTransitionDone = false;
_bDischargeDone = false;
_bIsAlive = true;
while (_bIsAlive)
{
try
{
// Reread each pass so a target changed by SetTargetMode takes effect without restarting the
// thread.
targetMode = currentTargetMode;
activeErrorMode = currentErrorMode;
if (!_bIsAlive)
{
return;
}

if (_bTransitionDone)
{
_bIsAlive = false;
return;
}

ActualMode actualMode = GetActualMode();

string actmode = actualMode.ToString();

string target = targetMode.ToString();
// Only these four targets end as soon as the actual mode name matches; discharge targets finish
// through _bTransitionDone set by a handler.
if(new[]
{
"DC_BUS_CHARGED",
"OPERATION_MODE",
"DC_POWER_OFF_NO_DISCHARGE",
"MAINS_OFF_NO_DISCHARGE"
}.Contains(target)&& actmode.Equals(target))
{
_bTransitionDone = true;
_bIsAlive = false;
return;
}

if (actualMode.Equals(ActualMode.MAINS_OFF))
{
TransitFromMainsOff(targetMode, ref bDcDischargeEnable, ref bMainsContactorEnable, ref bDcEnable, ref bPowerEnable);
}
else if (actualMode.Equals(ActualMode.DC_POWER_OFF))
{
TransitFromDcPowerOff(targetMode, ref bDcDischargeEnable, ref bMainsContactorEnable, ref bDcEnable, ref bPowerEnable);
}
else if (actualMode.Equals(ActualMode.DC_BUS_CHARGING))
{
TransitFromDcBusCharging(targetMode, ref bDcDischargeEnable, ref bMainsContactorEnable, ref bDcEnable, ref bPowerEnable);
}
else if (actualMode.Equals(ActualMode.DC_DISCHARGING))
{
TransitFromDcBusDischarging(targetMode, ref bDcDischargeEnable, ref bMainsContactorEnable, ref bDcEnable, ref bPowerEnable);
}
else if (actualMode.Equals(ActualMode.DC_BUS_CHARGED))
{
TransitFromDcBusCharged(targetMode, ref bDcDischargeEnable, ref bMainsContactorEnable, ref bDcEnable, ref bPowerEnable);
}
else if (actualMode.Equals(ActualMode.OPERATION_MODE))
{
TransitFromOperationMode(targetMode, ref bDcDischargeEnable, ref bMainsContactorEnable, ref bDcEnable, ref bPowerEnable);
}
else if (actualMode.Equals(ActualMode.ERROR))
{
TransitFromErrorState(targetMode, activeErrorMode, ref bDcDischargeEnable, ref bMainsContactorEnable, ref bDcEnable, ref bPowerEnable);
}

// Convert the received bool values into string that contain
// "0" zero, "1" for TRUE, "X" for don't care
string cw = string.Format(
CultureInfo.CurrentCulture,
"0b{0}{1}X{2}.X{3}XX.XXXX.XXXX",
bPowerEnable ? 1 : 0,
bDcEnable ? 1 : 0,
bMainsContactorEnable ? 1 : 0,
bDcDischargeEnable ? 1 : 0);

// Case-insensitive compare; the word is written only when it changes, so the 200 ms polling does
// not resend it every pass.
var compareResult = string.Compare(cw, controlWord, true);
if (compareResult != 0)
{
BitArrayParameter.SetBit(_connectionContainer, _axisDetails, "S-0-1720.0.1", cw);
controlWord = string.Copy(cw);
}

this.lastTargetMode = this.targetMode;
Thread.Sleep(200);
}
catch (Exception ex)
{
// The exception ends the thread and is kept for Wait; _bIsAlive stays true until Wait clears it.
_transitionError = ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.PowerSupply);
return;
}
}
}

/// <summary>
/// Static; targets outside the listed cases, or an error mode other than the two named, leave the
/// flags unchanged.
/// </summary>
private static void TransitFromErrorState(
TargetMode targetmode,
ErrorMode errMode,
ref bool bDcDischargeEnable,
ref bool bMainsContactorEnable,
ref bool bDcEnable,
ref bool bPowerEnable)
{
switch (targetmode)
{
case TargetMode.MAINS_OFF_NO_DISCHARGE:
bDcDischargeEnable = false;
bMainsContactorEnable = false;
bDcEnable = false;
bPowerEnable = false;
break;
case TargetMode.MAINS_OFF_DISCHARGE:
bDcDischargeEnable = true;
bMainsContactorEnable = false;
bDcEnable = false;
bPowerEnable = false;
break;
case TargetMode.DC_POWER_OFF_DISCHARGE:
bDcDischargeEnable = true;
bMainsContactorEnable = false;
bDcEnable = false;
bPowerEnable = false;
break;
case TargetMode.DC_POWER_OFF_NO_DISCHARGE:
bDcDischargeEnable = false;
bMainsContactorEnable = true;
bDcEnable = false;
bPowerEnable = false;
break;
case TargetMode.DC_BUS_CHARGED:
case TargetMode.OPERATION_MODE:
if (errMode.Equals(ErrorMode.ERROR_TRANSITION_DISCHARGE))
{
bDcDischargeEnable = true;    // FC1 ON
bMainsContactorEnable = false; // FC2 OFF
bDcEnable = false;            // FC3 OFF
bPowerEnable = false;         // FC4 OFF
}
else if (errMode.Equals(ErrorMode.ERROR_TRANSITION_NO_DISCHARGE))
{
bDcDischargeEnable = false;   // FC1 OFF
bMainsContactorEnable = true; // FC2 ON
bDcEnable = false;            // FC3 OFF
bPowerEnable = false;         // FC4 OFF
}
break;
}
}

private void TransitFromOperationMode(
TargetMode targetmode,
ref bool bDcDischargeEnable,
ref bool bMainsContactorEnable,
ref bool bDcEnable,
ref bool bPowerEnable)
{
// Every other call only clears the flag, so each request is held for a full cycle before it is
// reconsidered.
if (!_bPreviousTransition)
{
_bPreviousTransition = true;
switch (targetmode)
{
// Mains off, no discharge
case TargetMode.MAINS_OFF_NO_DISCHARGE:
bDcDischargeEnable = false;   // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = false;// FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = false;            // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
break;
// Mains off, discharge
// --> Intentional guided through
case TargetMode.MAINS_OFF_DISCHARGE:
// DC power off, no discharge
case TargetMode.DC_POWER_OFF_NO_DISCHARGE:
// DC power off, discharge
case TargetMode.DC_POWER_OFF_DISCHARGE:
// Falls through: every target that needs the DC bus off first drops FC3 and FC4 while keeping the
// mains contactor on.
bDcDischargeEnable = false;   // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = true; // FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = false;            // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
break;
// DC bus charged
case TargetMode.DC_BUS_CHARGED:
bDcDischargeEnable = false;   // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = true; // FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = true;             // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
break;
// Operation mode
case TargetMode.OPERATION_MODE:
// Already in operation, so nothing is written and the loop ends on its next pass.
_bPreviousTransition = false;
_bTransitionDone = true;
break;
}
}
else
{
_bPreviousTransition = false;
}
}

private void TransitFromDcBusCharged(
TargetMode targetmode,
ref bool bDcDischargeEnable,
ref bool bMainsContactorEnable,
ref bool bDcEnable,
ref bool bPowerEnable)
{
if (!_bPreviousTransition)
{
_bPreviousTransition = true;
switch (targetmode)
{
// Mains off, no discharge
case TargetMode.MAINS_OFF_NO_DISCHARGE:
bDcDischargeEnable = false;   // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = false;// FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = false;            // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
break;
// Mains off, discharge
// --> Intentional guided through
case TargetMode.MAINS_OFF_DISCHARGE:
// DC power off, no discharge
case TargetMode.DC_POWER_OFF_NO_DISCHARGE:
// DC power off, discharge
case TargetMode.DC_POWER_OFF_DISCHARGE:
bDcDischargeEnable = false;   // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = true; // FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = false;            // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
break;
// DC bus charged
case TargetMode.DC_BUS_CHARGED:
_bPreviousTransition = false;
_bTransitionDone = true;
break;
// FC4 is set together with FC3 and FC2 to enter operation.
case TargetMode.OPERATION_MODE:
bDcDischargeEnable = false;   // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = true; // FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = true;             // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = true;          // FC4 (POWER_ENABLE)
break;
}
}
else
{
_bPreviousTransition = false;
}
}

private void TransitFromDcBusDischarging(
TargetMode targetmode,
ref bool bDcDischargeEnable,
ref bool bMainsContactorEnable,
ref bool bDcEnable,
ref bool bPowerEnable)
{
// Runs on every pass without the alternate-pass guard, because discharge progress is read from the
// status word each cycle.
switch (targetmode)
{
// Mains off, no discharge
case TargetMode.MAINS_OFF_NO_DISCHARGE:
bDcDischargeEnable = false;   // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = false;// FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = false;            // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
break;

// Mains off, discharge
case TargetMode.MAINS_OFF_DISCHARGE:
// Flags are left unchanged until status character 8 reports discharge.
if (_bDcDischarge)
{
bDcDischargeEnable = false;   // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = false;// FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = false;            // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
_bDischargeDone = true;
}
break;

// DC power off, discharge
case TargetMode.DC_POWER_OFF_DISCHARGE:
// DC bus charged
case TargetMode.DC_BUS_CHARGED:
// Operation mode
case TargetMode.OPERATION_MODE:
// First pass turns on the mains contactor only; later passes wait for the discharge status before
// marking done.
if (!bMainsContactorEnable)
{
// FC2 (MAIN_CONTACTOR_ENABLE)
bMainsContactorEnable = true;
}
else if (bMainsContactorEnable && _bDcDischarge)
{
bDcDischargeEnable = false;   // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = true; // FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = false;            // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
_bDischargeDone = true;
}

break;
// DC power off, no discharge
case TargetMode.DC_POWER_OFF_NO_DISCHARGE:
bDcDischargeEnable = false;   // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = true; // FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = false;            // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
break;
}
}

/// <summary>
/// Static; from charging, only the flags for the next state are set and no target is marked done
/// here.
/// </summary>
private static void TransitFromDcBusCharging(
TargetMode targetmode,
ref bool bDcDischargeEnable,
ref bool bMainsContactorEnable,
ref bool bDcEnable,
ref bool bPowerEnable)
{
switch (targetmode)
{
// Mains off, no discharge
case TargetMode.MAINS_OFF_NO_DISCHARGE:
bDcDischargeEnable = false;   // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = false;// FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = false;            // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
break;
// Mains off, discharge
case TargetMode.MAINS_OFF_DISCHARGE:
// DC power off, no discharge
case TargetMode.DC_POWER_OFF_NO_DISCHARGE:
// DC power off, discharge
case TargetMode.DC_POWER_OFF_DISCHARGE:
bDcDischargeEnable = false;   // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = true; // FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = false;            // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
break;
// DC bus charged
// Operation mode
case TargetMode.DC_BUS_CHARGED:
case TargetMode.OPERATION_MODE:
bDcDischargeEnable = false;   // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = true; // FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = true;             // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
break;
}
}

private void TransitFromDcPowerOff(
TargetMode targetmode,
ref bool bDcDischargeEnable,
ref bool bMainsContactorEnable,
ref bool bDcEnable,
ref bool bPowerEnable)
{
if (!_bPreviousTransition)
{
_bPreviousTransition = true;
switch (targetmode)
{
// Mains off, no discharge
case TargetMode.MAINS_OFF_NO_DISCHARGE:
bDcDischargeEnable = false;   // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = false;// FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = false;            // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
break;
// Mains off, discharge
case TargetMode.MAINS_OFF_DISCHARGE:
// FC1 (DC_DISCHARGE_ENABLE)
bDcDischargeEnable = true;
bMainsContactorEnable = true; // FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = false;            // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
break;
// DC power off, no discharge
case TargetMode.DC_POWER_OFF_NO_DISCHARGE:
bDcDischargeEnable = false;   // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = true; // FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = false;            // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
_bPreviousTransition = false;
_bTransitionDone = true;
break;
// DC power off, discharge
case TargetMode.DC_POWER_OFF_DISCHARGE:
if (!_bDischargeDone)
{
bDcDischargeEnable = true;   // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = true; // FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = false;            // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
}
else
{
bDcDischargeEnable = false;   // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = true; // FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = false;            // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
}
_bPreviousTransition = false;
// Done only after a discharge has been seen, possibly by an earlier DC_DISCHARGING pass.
_bTransitionDone = _bDischargeDone;
break;
// Operation mode
// DC bus charged
case TargetMode.DC_BUS_CHARGED:
case TargetMode.OPERATION_MODE:
// Charges the bus only with mains, hardware ready and break-resistor acknowledge clear; otherwise
// the guard resets and this is retried on the next pass.
if (_bMains && _bHardware && !_bBreakResistor)
{
bDcDischargeEnable = false;   // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = true; // FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = true;             // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
// Adds to the loop's 200 ms sleep while charging starts.
Thread.Sleep(250);
}
else
{
_bPreviousTransition = false;
}

break;
}
}
else
{
_bPreviousTransition = false;
}
}

private void TransitFromMainsOff(
TargetMode targetmode,
ref bool bDcDischargeEnable,
ref bool bMainsContactorEnable,
ref bool bDcEnable,
ref bool bPowerEnable)
{
if (!_bPreviousTransition)
{
_bPreviousTransition = true;
switch (targetmode)
{
// Mains off, no discharge
case TargetMode.MAINS_OFF_NO_DISCHARGE:
bDcDischargeEnable = false;   // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = false;// FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = false;            // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
// Already in the target state; the guard is reset so a later target is handled on the next pass.
_bPreviousTransition = false;
_bTransitionDone = true;
break;
// Mains Off, Discharge
case TargetMode.MAINS_OFF_DISCHARGE:
if (!_bDischargeDone)
{
// FC1 (DC_DISCHARGE_ENABLE)
bDcDischargeEnable = true;
}
else
{
// FC1 (DC_DISCHARGE_ENABLE)
bDcDischargeEnable = false;
}
bMainsContactorEnable = false;// FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = false;            // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
_bPreviousTransition = false;
// Finishes only once a discharge has been seen; until then FC1 stays on.
_bTransitionDone = _bDischargeDone;
break;
// DC power off, discharge
case TargetMode.DC_POWER_OFF_DISCHARGE:
bDcDischargeEnable = true;    // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = false;// FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = false;            // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
break;
// DC power off, no discharge
// Operation mode
// DC bus charged
case TargetMode.DC_POWER_OFF_NO_DISCHARGE:
case TargetMode.DC_BUS_CHARGED:
case TargetMode.OPERATION_MODE:
// Mains contactor on first; the next step happens after the status shows DC power off.
bDcDischargeEnable = false;   // FC1 (DC_DISCHARGE_ENABLE)
bMainsContactorEnable = true; // FC2 (MAIN_CONTACTOR_ENABLE)
bDcEnable = false;            // FC3 (DC_BUS_VOLTAGE_ENABLE)
bPowerEnable = false;         // FC4 (POWER_ENABLE)
break;
}
}
else
{
_bPreviousTransition = false;
}
}

public ActualMode GetActualMode()
{
try
{
var actualMode = ActualMode.UNKNOWN_STATE;
// Positions below count characters of the "0b" string, so data[2] is the first bit after the
// prefix.
string controlWord = GetControlWordData();
string data = GetStatusWordData();
char zero = data[2];
char one = data[3];
char errorBit = data[4];
char breakRelay = data[8];
char startStop = data[12];
char relBreakResistor = data[13];
char acknBreakResistor = data[14];
char hardware = data[15];

char resetClassOneDiagnosisBit = data[7];
// Character 8 of the control word is the FC1 discharge request.
char powerEnableCW = controlWord[8];

// PS130022000 Bit 08: 1 = FC1; 0 = Deactivate FC1
// PS130022000 Bit 09: 1 = FC2; 0 = Deactivate FC2
// PS130022000 Bit 12: 1 = FC3; 0 = Deactivate FC3
// PS130022000 Bit 13: 1 = FC4 + (FC3); 0 = Deactivate FC4

// Two discharge procedures are supported:
// Discharge without reaching an intermdiate state (PowerOff, MainsOff)
// Discharge with reaching intermediate state (PowerOff = discharge, MainsOff = discharge)

SetHelperFlags(breakRelay, hardware, acknBreakResistor, resetClassOneDiagnosisBit);

// Operation mode
if (errorBit == '0' && breakRelay == '0' && startStop == '1' && relBreakResistor == '1' && acknBreakResistor == '1' &&
hardware == '1')
{
if (one == '1' && zero == '1')
{
actualMode = ActualMode.OPERATION_MODE;
}
else if (one == '0' && zero == '1')
{
actualMode = ActualMode.DC_BUS_CHARGED;
}
else if (one == '0' && zero == '0')
{
actualMode = ActualMode.DC_BUS_CHARGING;
}
else
{
actualMode = ActualMode.UNKNOWN_STATE;
}
}
else if ((powerEnableCW == '1') && errorBit == '0')
{
// A pending discharge request with no error counts as discharging no matter what other bits say.
actualMode = ActualMode.DC_DISCHARGING;
}
// Neither bus nor resistor charged, always ramping down
else if (zero == '0' && one == '0' && relBreakResistor == '0')
{
// DC bus discharging (USs == 0)
if (errorBit == '0')
{
// Power off (ADIBit 14)
if (startStop == '1')
{
actualMode = ActualMode.DC_POWER_OFF;
}
// Mains off (ADIBit 14)
else
{
actualMode = ActualMode.MAINS_OFF;
}
}
// Error (no DC bus charging, USs == 1)
else if (errorBit == '1')
{
actualMode = ActualMode.ERROR;
}
}
else if (_bRechecking)
{
// A poll of the recheck below reports the pattern back to it instead of starting another recheck.
return ActualMode.UNKNOWN_STATE;
}
else
{
ActualMode recheckMode = ActualMode.UNKNOWN_STATE;
// Polls again for up to 3000 ms instead of failing on one reading taken mid-change.
actualMode = this.RecheckActualMode(recheckMode);
}

if (actualMode == ActualMode.UNKNOWN_STATE)
{
// Reached when the recheck timed out, or when a charged-bus pattern has status bits 10.
throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_POWERSUPPLY_ERROR02, null, "Unknown state error in power supply");
}

return actualMode;
}
catch (Exception exp)
{
// Logs to the console and rethrows unchanged.
Console.WriteLine(exp);
throw;
}
}

/// <summary>
/// Only stores booleans; character '1' means true, anything else false.
/// </summary>
private void SetHelperFlags(char bDcDischarge, char bMains, char bHardware, char bBreakResistor)
{
_bDcDischarge = bDcDischarge == '1';
_bMains = bMains == '1';
_bHardware = bHardware == '1';
_bBreakResistor = bBreakResistor == '1';
}

private string GetStatusWordData()
{
string data = BitArrayParameter.GetBits(this._connectionContainer, this._axisDetails, "S-0-1720.0.2");
return data;
}

private string GetControlWordData()
{
string data = BitArrayParameter.GetBits(this._connectionContainer, this._axisDetails, "S-0-1720.0.1");
return data;
}

/// <summary>
/// While it polls, GetActualMode returns an unknown pattern to it instead of rechecking again.
/// </summary>
private ActualMode RecheckActualMode(ActualMode actualMode)
{
ActualMode result = ActualMode.UNKNOWN_STATE;
if (actualMode == ActualMode.UNKNOWN_STATE)
{
Stopwatch sw = new Stopwatch();
// recheck the result after 50 ms until get the correct state of the machine
sw.Start();
_bRechecking = true;
try
{
do
{
result = this.GetActualMode();
Thread.Sleep(50);
}
while (result == ActualMode.UNKNOWN_STATE && sw.ElapsedMilliseconds <= 3000);
}
finally
{
_bRechecking = false;
}
}

return result;
}

/// <summary>
/// Blocks until the error bit, transition done, or currentTimeOut milliseconds; the first two
/// return normally, and in all three cases the loop thread is told to stop. An error that ended the
/// loop thread is thrown here.
/// </summary>
public void Wait()
{
Stopwatch stWatch = new Stopwatch();
try
{
// start the stopwatch
stWatch.Start();

// Keep checking for the error and timeout to exit
while (true)
{
// Reread each pass, so a later SetTargetMode changes the limit of an ongoing wait.
int timeout = currentTimeOut;
if (_transitionError != null)
{
_bIsAlive = false;
throw _transitionError;
}
_isError = BitArrayParameter.GetBitStatus("S-0-1720.0.2", 13, this._connectionContainer, this._axisDetails);

if (_isError)
{
_bIsAlive = false;
break;
}
if (_bTransitionDone)
{
_bIsAlive = false;
break;
}

// Check for timeout
if (stWatch.ElapsedMilliseconds >= timeout)
{
_bIsAlive = false;
// Stopping the loop leaves the last control word on the device.
throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_POWERSUPPLY_TRANSITION_TIMEOUT, null, "Timeout to reach power supply target mode");
}

// Sleep before checking power supply status again
Thread.Sleep(50);
}
}
finally
{
// stop the stopwatch if it is still running
if (stWatch.IsRunning)
{
stWatch.Stop();
}
}
}
}
}
