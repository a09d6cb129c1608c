namespace ZALROVO.Interfaces.Axis
{
    /// <summary>
    /// Task interface 
    /// </summary>
    public interface ITask
    {
        /// <summary>
        /// Completed should become true only after Execute has finished.
        /// </summary>
        bool Completed { get; }

        /// <summary>
        /// Execute the specified task 
        /// </summary>
        void Execute();
    }
}
