namespace ZALROVO.Interfaces.Axis
{
    using global::System;
    using global::System.Diagnostics.CodeAnalysis;

    ///<summary>
    ///Task Queue
    ///</summary>
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", Justification = "To be updated by next SDK.")]
    public interface ITaskQueue : IDisposable
    {
        /// <summary>
        /// gets the count of the task queue
        /// </summary>
        int Count { get; }

        /// <summary>
        /// This reports the current task, while WaitUntilQueCompletes waits for the whole queue.
        /// </summary>
        bool IsTaskCompleted { get; }

        /// <summary>
        /// gets or sets value whether error occur while execuiting task in queue 
        /// </summary>
        bool ErrorOnQueueExecution { get; set; }

        /// <summary>
        /// adds task in task queue
        /// </summary>
        void AddTask(ITask task);

        /// <summary>
        /// Waits until all the tasks in queue completes
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "The spelling is correct. So no need to change")]
        void WaitUntilQueCompletes();
    }
}
