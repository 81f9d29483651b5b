using System.Collections.ObjectModel;
using System.Configuration;

namespace Zensaro.AnalysisApplication.Infrastructure
{
    /// <summary>
    /// The launched workflows, with the retention from the program's settings
    /// </summary>
    public class AnalysisInfoCollections : IAnalysisInfoCollections
    {
        /// <inheritdoc />
        public ObservableCollection<IAnalysisInfo> Collection { get; } = new ObservableCollection<IAnalysisInfo>();

        /// <inheritdoc />
        public int DaysRetain { get; } = int.Parse(ConfigurationManager.AppSettings["DaysRetain"]);
    }
}
