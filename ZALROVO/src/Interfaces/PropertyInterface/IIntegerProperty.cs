namespace ZALROVO.Interfaces.PropertyInterface
{
    /// <summary>
    /// Provides members for reading and writting int format datatype.
    /// </summary>
    public interface IIntegerProperty
    {
        /// <summary>
        /// Waits the until fetch completed.
        /// </summary>
        void WaitUntilFetchCompleted();
        /// <summary>
        /// Gets the IsReady value.
        /// </summary>
        /// <value><c>true</c> if this instance is ready; otherwise, <c>false</c>.</value>
        bool IsReady { get; }
        /// <summary>
        /// Sets the new value.
        /// </summary>
        /// <param name="newValue"></param>
        void SetNewValue(int newValue);
        /// <summary>
        /// Gets the value of Property.
        /// </summary>
        /// <returns>Value of Property.</returns>
        int GetValue();
    }
}
