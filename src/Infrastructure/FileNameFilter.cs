namespace Utilities
{
    /// <summary>
    /// How a file name filter matches
    /// </summary>
    public enum CustomFilterMode
    {
        /// <summary>
        /// The file name starts with the filter's name
        /// </summary>
        Prefix
    }

    /// <summary>
    /// Narrows the files that a dialog lists to a name and an extension (with its dot)
    /// </summary>
    public class FileNameFilter
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public FileNameFilter(string name, string extension)
        {
            // The dialog builds a pattern as name + "*" + extension, so the extension needs its
            // dot: ("wf1", ".log") lists "wf1*.log".
            Name = name;
            Extension = extension;
        }

        /// <summary>
        /// The name to match
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The extension to match
        /// </summary>
        public string Extension { get; }

        /// <summary>
        /// How the name matches
        /// </summary>
        public CustomFilterMode FilterMode { get; set; }
    }
}
