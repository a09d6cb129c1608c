/*
 * Declares four small property contracts. The first is a bit set read by index. The second is a
 * boolean setter. The last two hold a double array and a drive state, each with an IsReady flag, a
 * wait-until-fetched call, a setter and a getter.
 */
#pragma warning disable 1591
namespace ZALROVO.Interfaces.Axis.PropertyInterface
{
    /// <para>Date: xx-10-13</para>
    public interface IBitsParameter
    {
        bool this[int index]{ get;}
        void WaitUntilFetchCompleted();
        /// <summary>
        /// Here readiness is checked per bit index, unlike the single IsReady property on the array
        /// and drive-state contracts.
        /// </summary>
        bool IsReady(int bitIndex);
        bool GetValue();
    }
    public interface IBooleanProperty
    {
        void SetNewValue(bool newValue);
    }
    public interface IDoubleArrayProperty
    {
        bool IsReady{get;}
        void WaitUntilFetchCompleted();
        void SetNewValue(double[] newValue);
        double[] GetValue();
    }
    public interface IDriveStateProperty
    {
        bool IsReady{get;}
        void WaitUntilFetchCompleted();
        void SetNewValue(ZALROVO.Enums.DriveState newValue);
        ZALROVO.Enums.DriveState GetValue();
    }
}
