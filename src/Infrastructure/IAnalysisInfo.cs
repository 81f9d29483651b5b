using System.Collections.Generic;
using Zensaro.WorkflowFramework;

namespace Zensaro.AnalysisApplication.Infrastructure
{
    /// <summary>
    /// A launched analysis workflow
    /// </summary>
    public interface IAnalysisInfo
    {
        /// <summary>
        /// The workflow's module information
        /// </summary>
        AnalysisModuleInfo ModuleInfo { get; }

        /// <summary>
        /// The workflow's process information
        /// </summary>
        AnalysisProcessInfo ProcessInfo { get; }
    }

    /// <summary>
    /// Module information of a workflow
    /// </summary>
    public class AnalysisModuleInfo
    {
        /// <summary>
        /// Name of the module that shows the results
        /// </summary>
        public string ResultModule { get; set; }

        /// <summary>
        /// The result files
        /// </summary>
        public List<string> Resultfiles { get; set; }

        /// <summary>
        /// Path of the workflow script
        /// </summary>
        public string WorkflowScriptSource { get; set; }

        /// <summary>
        /// Name of the workflow's folder, the prefix of its log files
        /// </summary>
        public string WorkflowFolderName { get; set; }
    }

    /// <summary>
    /// Process information of a workflow
    /// </summary>
    public class AnalysisProcessInfo
    {
        /// <summary>
        /// Execution status of the workflow
        /// </summary>
        public ExecutionStatus Status { get; set; }
    }
}
