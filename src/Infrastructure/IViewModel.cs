namespace Zensaro.AnalysisApplication.Infrastructure
{
    /// <summary>
    /// View model that owns its view
    /// </summary>
    public interface IViewModel
    {
        /// <summary>
        /// The view of the view model
        /// </summary>
        object View { get; }
    }
}
