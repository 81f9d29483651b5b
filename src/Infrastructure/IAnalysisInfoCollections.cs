using System.Collections.ObjectModel;

namespace Zensaro.AnalysisApplication.Infrastructure
{
    /// <summary>
    /// The launched workflows that every part shares
    /// </summary>
    public interface IAnalysisInfoCollections
    {
        /// <summary>
        /// The launched workflows
        /// </summary>
        ObservableCollection<IAnalysisInfo> Collection { get; }

        /// <summary>
        /// Days that a workflow's status and log are kept
        /// </summary>
        int DaysRetain { get; }
    }
}
