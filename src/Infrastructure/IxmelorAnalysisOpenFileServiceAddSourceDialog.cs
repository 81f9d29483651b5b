/*
 * Wraps WPF's OpenFileDialog. Callers set the properties and add named extension groups, and then
 * ShowModalDialog builds the dialog's filter string from them, preselects DefaultFilter, offers
 * the special folders as custom places and stores the picked path in FileName. Filters build up on
 * each instance, and New gives a fresh instance with none.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Microsoft.Win32;
using Utilities;

namespace Zensaro.AnalysisApplication.Infrastructure
{
    /// <summary>
    /// Dialog to pick a file of an analysis, over WPF's open-file dialog
    /// </summary>
    public class IxmelorAnalysisOpenFileServiceAddSourceDialog : IIxmelorAnalysisOpenFileServiceAddSourceDialog
    {
        /// <summary>
        /// Each entry is a display name with its extensions, kept in the order AddExtension was
        /// called, which sets each filter's index.
        /// </summary>
        private readonly List<KeyValuePair<string, string[]>> _filters = new List<KeyValuePair<string, string[]>>();

        /// <inheritdoc />
        public IIxmelorAnalysisOpenFileServiceAddSourceDialog New()
        {
            return new IxmelorAnalysisOpenFileServiceAddSourceDialog();
        }

        /// <inheritdoc />
        public void AddExtension(string name, params string[] extensions)
        {
            _filters.Add(new KeyValuePair<string, string[]>(name, extensions));
        }

        /// <inheritdoc />
        public string DefaultFilter { get; set; }

        /// <inheritdoc />
        public string InitialDirectory { get; set; }

        /// <inheritdoc />
        public bool Multiselect { get; set; }

        /// <inheritdoc />
        public List<string> SpecialFolders { get; set; } = new List<string>();

        /// <inheritdoc />
        public List<FileNameFilter> CustomFilters { get; } = new List<FileNameFilter>();

        /// <inheritdoc />
        public bool ShowEnableOtherLocations { get; set; } = true;

        /// <summary>
        /// The picked file
        /// </summary>
        public string FileName { get; private set; }

        /// <inheritdoc />
        public bool? ShowModalDialog(Window owner)
        {
            var dialog = new OpenFileDialog { InitialDirectory = InitialDirectory, Multiselect = Multiselect };
            // With AddExtension("Log files", ".log", ".errors") and no custom filters, this gives
            // "Log files|*.log;*.errors"; adding a custom filter ("run1", ".log") turns it into
            // "Log files|run1*.log;*.errors".
            dialog.Filter = string.Join("|", _filters.Select(filter => filter.Key + "|" + string.Join(";", filter.Value.SelectMany(Patterns))));
            // FilterIndex counts from 1; a DefaultFilter that matches no name makes FindIndex
            // return -1, so the index becomes 0.
            dialog.FilterIndex = _filters.FindIndex(filter => filter.Key == DefaultFilter) + 1;
            SpecialFolders.ForEach(folder => dialog.CustomPlaces.Add(new FileDialogCustomPlace(folder)));
            // When other locations are off, a pick whose folder is not one of SpecialFolders
            // (compared ignoring case) is refused, and the dialog stays open.
            dialog.FileOk += (sender, e) => e.Cancel = !ShowEnableOtherLocations && !SpecialFolders.Contains(Path.GetDirectoryName(dialog.FileName), StringComparer.OrdinalIgnoreCase);

            bool? result = dialog.ShowDialog(owner);
            // FileName is reset to null unless the user confirmed, so a pick from an earlier call
            // does not remain; with Multiselect only the first file is kept.
            FileName = result == true ? dialog.FileName : null;
            return result;
        }

        /// <summary>
        /// The patterns of an extension: one for each of its custom filters, else all its files
        /// </summary>
        private IEnumerable<string> Patterns(string extension)
        {
            // DefaultIfEmpty("") makes an extension without custom filters give "*" plus the
            // extension; extensions are compared exactly, so ".LOG" does not match ".log".
            return CustomFilters.Where(filter => filter.Extension == extension).Select(filter => filter.Name).DefaultIfEmpty("").Select(name => name + "*" + extension);
        }
    }
}
