/*
 * Contract for commanding motion on one axis. It covers four coupling commands to a master axis
 * (cam, flex profile, gear, gear to position), homing, and absolute, additive, relative, velocity
 * and frequency moves. It also covers phasing, stop, torque control, power switching, and separate
 * Open and Write methods for analog, position, torque and velocity cyclic channels. Operation
 * modes are selected by index. Several commands have overloads that add an Int32 timeout or a
 * block-change mode.
 */
using System;

using ZALROVO.Structures;
using ZALROVO.Enums;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591
namespace ZALROVO.Interfaces.Motion
{
    /// <summary>
    /// Interface that represents the channel instance that performs the movements of the motion device channel
    /// </summary>
    /// <para>Date: xx-10-13</para>
    [SuppressMessage("Microsoft.Interoperability", "CA1402:AvoidOverloadsInComVisibleInterfaces", Scope = "type", Justification="This is kept as it is, as compatibility issue for existing users. This needs to updated for in version ZALROVO-SDK-03")]
    public interface IMovement
    {
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", Scope = "member", Justification="This is kept as it is. This needs to updated for in version ZALROVO-SDK-03")]
        void CamIn(ref ZALROVO.Structures.AxisRef masterAxis, Int32 numerator, Int32 denominator, double fineAdjust,
             double camshaftDistance, ZALROVO.Enums.SyncDirection syncMode, ZALROVO.Enums.StartMode StartMode, ZALROVO.Enums.CamTableId camId);

        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", Scope = "member", Justification = "This is kept as it is. This needs to updated for in version ZALROVO-SDK-03")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification="The spelling is correct. So no need to change")]
        void FlexProfile(ref ZALROVO.Structures.AxisRef masterAxis, Int32 numerator, Int32 denominator, double fineadjust,
             Int32 setSelection, bool useSwitchingPos, double switchingPosition, ZALROVO.Enums.ProfileStartPoint profileEntry,
             double masterOffset, double slaveOffset, ZALROVO.Enums.SyncType syncMode, double syncVelocity, double syncAcceleration,
             ZALROVO.Enums.ProfileExecutionMode executionMode);

        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", Scope = "member", Justification = "This is kept as it is. This needs to updated for in version ZALROVO-SDK-03")]
        void GearIn(ref ZALROVO.Structures.AxisRef masterAxis, Int32 numerator, Int32 denominator, double fineAdjust);
       
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", Scope = "member", Justification = "This is kept as it is. This needs to updated for in version ZALROVO-SDK-03")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct. So no need to change")]
        void GearInPos(ref ZALROVO.Structures.AxisRef masterAxis, Int32 numerator, Int32 denominator, double fineadjust,
             ZALROVO.Enums.StartMode StartMode, ZALROVO.Enums.SyncDirection syncMode);
        void Home();
        /// <summary>
        /// The two MoveAbsolute overloads differ only by the trailing SeqBlockChange mode.
        /// </summary>
        void MoveAbsolute(double position, double velocity, double acceleration,
             double deceleration, double jerk);
       
        void MoveAbsolute(double position, double velocity, double acceleration, double deceleration, double jerk, ZALROVO.Enums.SeqBlockChange mode);
        void MoveAdditive(double distance, double velocity, double acceleration,
             double deceleration, double jerk);
        /// <summary>
        /// WaitForAcknowledgement and Wait below both take an Int32 timeout.
        /// </summary>
        void WaitForAcknowledgement(Int32 timeout);
        
        void MoveRelative(double distance, double velocity, double acceleration, double deceleration, double jerk);
        /// <summary>
        /// Unlike the other move commands, MoveVelocity takes jerk as an Int16 rather than a
        /// double.
        /// </summary>
        void MoveVelocity(double velocity, double acceleration, double deceleration, Int16 jerk);
        
        /// <summary>
        /// Each cyclic quantity has an Open method here and a matching WriteCyclic method below
        /// that takes one double.
        /// </summary>
        void OpenCyclicAnalogChannel();
        void OpenCyclicPositionChannel();
        void OpenCyclicTorqueChannel();
        void OpenCyclicVelocityChannel();

        /// <summary>
        /// Phasing and PhasingSlave share the same four-parameter signature.
        /// </summary>
        void Phasing(double phaseShift, double velocity, double acceleration, double deceleration);
        void PhasingSlave(double phaseShift, double velocity, double acceleration, double deceleration);
        /// <summary>
        /// Power comes with and without an Int32 timeout.
        /// </summary>
        void Power(bool value);
        void Power(bool value, Int32 timeout);
        void SetAbsoluteMeasurement();

        MotionStatus Status();
        
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", Scope = "type", Justification = "To be updated by next SDK.")]
        void Stop(bool value, double deceleration, double jerk);

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct and also required for compatibility. So no need to change")]
        void SynchronOut();
        
        void TorqueControl(double torque, double torqueRamp);
        
        void Wait(Int32 timeout);
        void WriteCyclicAnalog(double cyclicValue);
        void WriteCyclicPosition(double cyclicValue);
        void WriteCyclicTorque(double cyclicValue);
        void WriteCyclicVelocity(double cyclicValue);
        
        /// <summary>
        /// Same signature as MoveFrequency on IMovementForEFC.
        /// </summary>
        void MoveFrequency(double frequency, double acceleration, double deceleration);

        /// <summary>
        /// Modes are set per OperationModeIndex, and SetOperationModeIndex picks the index. The two
        /// Get methods read back the mode for a given index and the selected index.
        /// </summary>
        void SetOperationMode(OperationModeIndex index, OperationMode mode);
        OperationMode GetSelectedOperationMode(OperationModeIndex index);
        void SetOperationModeIndex(OperationModeIndex index);
        OperationModeIndex GetSelectedOperationModeIndex();
    }
}
