/*
 * Contract for a single drive axis. It gives identity and references (slave index, axis reference,
 * process control, movement), status flags, actual and interpolated values, units, condition and
 * diagnosis. It also has get/set pairs for limits, modulo, name and feed travel. Motion commands
 * are not declared here but on the IMovement object returned by Movement, and process-control
 * operations on ProcessControl. The Bip limits (acceleration, jerk, torque) take one value each.
 * Position, velocity and frequency limits come as separate Pos and Neg pairs.
 */
using System;

using ZALROVO.Structures;
using ZALROVO.Enums;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591
namespace ZALROVO.Interfaces.Motion
{
    /// <summary>
    /// Interface for a Motion server channel class.
    /// </summary>
    /// <para>Date: xx-10-13</para> 
    public interface IAxis
    {
        /// <summary>
        /// Declared as int here, while IAxisDetails exposes SlaveIndex as UInt16.
        /// </summary>
        int SlaveIndex { get; }
        /// <summary>
        /// AxisRef is the structure type that the IMovement coupling commands such as GearIn and
        /// CamIn take by ref as their master axis.
        /// </summary>
        ZALROVO.Structures.AxisRef AxisRef { get; }
        ZALROVO.Interfaces.Motion.IProcessControl ProcessControl { get; }
        bool InVelocity { get; }
        bool IsVelocityHighLimitActive { get; }
        
        /// <summary>
        /// The member name IsVelocityLowLevelWaring is kept as spelled, so callers must use it
        /// exactly.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "This is kept as it is, as compatibility issue for existing users. This needs to updated for in version ZALROVO-SDK-03")]
        bool IsVelocityLowLevelWaring { get; }
        bool IsTorqueHighLimitActive { get; }

        /// <summary>
        /// Returns an instance of the <see cref="IMovement"/> class. Movement class methods perform 
        /// the movements of this MotionDrv class.
        /// </summary>
        ZALROVO.Interfaces.Motion.IMovement Movement { get; }

        void ClearError();

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct. So no need to change")]
        double GetAccelerationLimitBip();
        /// <summary>
        /// Each actual-value getter returns one double per call, and none of them has a matching
        /// setter.
        /// </summary>
        double GetActualAcceleration();
        double GetActualFrequency();
        double GetActualPosition();
        double GetActualTorque();
        double GetActualVelocity();
        /// <summary>
        /// The axis type comes back as a raw Int16, and State and StateExtended further down come
        /// back as raw Int32 values.
        /// </summary>
        Int16 GetAxisType();
        /// <summary>
        /// IMotion.GetAxisUnits and GetAxisValues return arrays of these same AxisUnits and
        /// AxisValues types for an array of axes.
        /// </summary>
        ZALROVO.Structures.AxisUnits GetUnits();
        AxisValues GetValues();
        /// <summary>
        /// GetCondition and SetCondition further down form a get/set pair over the AxisCondition
        /// enum.
        /// </summary>
        ZALROVO.Enums.AxisCondition GetCondition();
        int GetDiagnosisNumber();
        string GetDiagnosisText();

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct. So no need to change")]
        double GetFrequencyLimitPos();
        
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct. So no need to change")]
        double GetFrequencyLimitNeg();
        /// <summary>
        /// Interpolated values are a second set of readings beside the actual ones. They cover
        /// position, torque and velocity only; there is no interpolated acceleration or frequency.
        /// </summary>
        double GetInterpolatedPosition();
        double GetInterpolatedTorque();
        double GetInterpolatedVelocity();
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct. So no need to change")]
        double GetJerkLimitBip();
        double GetModulo();
        string GetName();

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct. So no need to change")]
        double GetPositionLimitNeg();
        
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct. So no need to change")]
        double GetPositionLimitPos();
        double GetSlaveDriveFeedTravel();
        /// <summary>
        /// State and extended state are returned as plain Int32 values, and this interface does not
        /// decode them.
        /// </summary>
        Int32 GetState();
        Int32 GetStateExtended();

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct. So no need to change")]
        double GetTorqueLimitBip();

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct. So no need to change")]
        double GetVelocityLimitNeg();
        
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling Pos is correct. So no need to change")]
        double GetVelocityLimitPos();
        /// <summary>
        /// LoadDefaultParameters takes no timeout, while Reboot requires one as an int.
        /// </summary>
        void LoadDefaultParameters();
        void Reboot(int timeout);

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct. So no need to change")]
        void SetAccelerationLimitBip(double accelerationLimit);
        void SetCondition(ZALROVO.Enums.AxisCondition condition);
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct. So no need to change")]
        void SetJerkLimitBip(double jerkLimit);
        void SetModulo(double modulo);
        void SetName(string name);

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct. So no need to change")]
        void SetPositionLimitNeg(double positionLimit);
        
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct. So no need to change")]
        void SetPositionLimitPos(double positionLimit);
        void SetSlaveDriveFeedTravel(double feedTravel);
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct. So no need to change")]
        void SetTorqueLimitBip(double torqueLimit);
        
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct. So no need to change")]
        void SetVelocityLimitNeg(double velocityLimit);

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct. So no need to change")]
        void SetFrequencyLimitPos(double frequencyLimit);

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct. So no need to change")]
        void SetFrequencyLimitNeg(double frequencyLimit);
        
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct. So no need to change")]
        void SetVelocityLimitPos(double velocityLimit);
        /// <summary>
        /// Firmware and ApplicationType are read-only strings; SelectedOperatingMode is the one
        /// settable property on this interface.
        /// </summary>
        string Firmware { get; }
        string ApplicationType { get; }
        /// <summary>
        /// IMovement has its own get and set methods for OperationMode and OperationModeIndex,
        /// separate from this OperatingModes property.
        /// </summary>
        ZALROVO.Enums.OperatingModes SelectedOperatingMode { get; set; }
        
        bool IsError { get; }
        
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The spelling is correct. So no need to change")]
        bool TargetPosReached { get; }
        
        bool InterpolatorHalted { get; }
    }
}
