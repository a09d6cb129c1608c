namespace ZALROVO.Interfaces.PropertyInterface
{
    /// <summary>
    /// Provides members for reading and writting double format datatype.
    /// </summary>
    public interface IDoubleProperty
    {
        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        void SetNewValue(double newValue);
    }
}
