using ZALROVO.Structures;
using ZALROVO.Enums;

#pragma warning disable 1591
namespace ZALROVO.Interfaces.Motion
{
    /// <summary>
    /// Interface Providing the variables for EFC
    /// </summary>
    /// <para>Date: xx-10-13</para> 
    public interface IMovementForEFC
    {
        /// <summary>
        /// This interface covers only frequency commands and has no position moves.
        /// </summary>
        void MoveFrequency(double frequency, double acceleration, double deceleration);
        void SetFrequency(double frequency);
        void SetDirection(Rotation_Direction direction);
    }
}
