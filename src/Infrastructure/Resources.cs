namespace Zensaro.AnalysisApplication.Infrastructure
{
    /// <summary>
    /// Constant texts
    /// </summary>
    public static class ConstResource
    {
        /// <summary>
        /// Retention setting; {0} is the number of days
        /// </summary>
        public const string WorkflowRetention = "Status/Log retain for {0} days";
    }

    /// <summary>
    /// Messages to the user
    /// </summary>
    public static class MessageResource
    {
        /// <summary>
        /// A workflow is still running
        /// </summary>
        public const string WFRunning = "A workflow is still running.";
    }

    /// <summary>
    /// File names and extensions
    /// </summary>
    public static class IxmelorResource
    {
        /// <summary>
        /// Name of the log files' filter
        /// </summary>
        public const string LogextensionName = "Log files";

        /// <summary>
        /// Extension of a workflow log
        /// </summary>
        public const string Logextension = ".log";

        /// <summary>
        /// Extension of a workflow's error log
        /// </summary>
        public const string Errorsextension = ".errors";
    }
}
