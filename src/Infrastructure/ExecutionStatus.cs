namespace Zensaro.WorkflowFramework
{
    /// <summary>
    /// Execution status of a workflow
    /// </summary>
    public enum ExecutionStatus
    {
        /// <summary>
        /// Being set up
        /// </summary>
        Initializing,

        /// <summary>
        /// Running
        /// </summary>
        InProgress,

        /// <summary>
        /// Being cancelled
        /// </summary>
        Cancelling,

        /// <summary>
        /// Paused
        /// </summary>
        Paused,

        /// <summary>
        /// Finished
        /// </summary>
        Completed,

        /// <summary>
        /// Cancelled
        /// </summary>
        Cancelled,

        /// <summary>
        /// Failed
        /// </summary>
        Failed
    }
}
