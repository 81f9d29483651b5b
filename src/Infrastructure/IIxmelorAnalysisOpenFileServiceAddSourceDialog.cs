using System.Collections.Generic;
using System.Windows;
using Utilities;

namespace Zensaro.AnalysisApplication.Infrastructure
{
    /// <summary>
    /// Dialog to pick a file of an analysis
    /// </summary>
    public interface IIxmelorAnalysisOpenFileServiceAddSourceDialog
    {
        /// <summary>
        /// Gives a new dialog with nothing set
        /// </summary>
        IIxmelorAnalysisOpenFileServiceAddSourceDialog New();

        /// <summary>
        /// Adds a filter of that name for the extensions
        /// </summary>
        void AddExtension(string name, params string[] extensions);

        /// <summary>
        /// Name of the filter selected first
        /// </summary>
        string DefaultFilter { get; set; }

        /// <summary>
        /// The folder the dialog opens in
        /// </summary>
        string InitialDirectory { get; set; }

        /// <summary>
        /// Whether several files may be picked
        /// </summary>
        bool Multiselect { get; set; }

        /// <summary>
        /// The folders the dialog offers
        /// </summary>
        List<string> SpecialFolders { get; set; }

        /// <summary>
        /// Filters that narrow the files each filter lists
        /// </summary>
        List<FileNameFilter> CustomFilters { get; }

        /// <summary>
        /// Whether a file outside the special folders is taken
        /// </summary>
        bool ShowEnableOtherLocations { get; set; }

        /// <summary>
        /// Shows the dialog over owner and returns its result
        /// </summary>
        bool? ShowModalDialog(Window owner);

        /// <summary>
        /// The picked file
        /// </summary>
        string FileName { get; }
    }
}
