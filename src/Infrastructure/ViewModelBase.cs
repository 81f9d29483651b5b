using System;

namespace Zensaro.AnalysisApplication.Infrastructure
{
    /// <summary>
    /// Base of the view models
    /// </summary>
    public abstract class ViewModelBase : IDisposable
    {
        /// <summary>
        /// Releases the view model
        /// </summary>
        public virtual void Dispose()
        {
            // Overrides should call this base so it still runs.
            GC.SuppressFinalize(this);
        }
    }
}
